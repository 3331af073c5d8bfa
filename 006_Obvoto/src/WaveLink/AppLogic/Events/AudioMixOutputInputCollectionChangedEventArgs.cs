/*
 * Two event-argument records report a change to one of the mixer's collections: one for output
 * mixes, one for inputs. Each carries the kind of change as a CollectionAction and the affected
 * items as a read-only list. The constructor sets both, and init accessors let a with-expression
 * replace either.
 */
namespace Obvoto.WaveLink.AppLogic.Events
{
    /// <summary>
    /// Typed on IAudioMixModel, so a handler of the shared generic interface can tell a mix change
    /// from an input change by the record type.
    /// </summary>
    public record AudioMixOutputCollectionChangedEventArgs :
        global::Obvoto.WaveLink.AppLogic.Events.IAudioMixCollectionChangedEventArgs<global::Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.IAudioMixModel>
    {
        public global::Obvoto.WaveLink.AppLogic.Events.CollectionAction Action { get; init; }

        public global::System.Collections.Generic.IReadOnlyList<global::Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.IAudioMixModel> Items { get; init; }
        /// <summary>
        /// Items keeps the list reference it is given.
        /// </summary>
        public AudioMixOutputCollectionChangedEventArgs(global::Obvoto.WaveLink.AppLogic.Events.CollectionAction action,
            global::System.Collections.Generic.IReadOnlyList<global::Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.IAudioMixModel> items)
        {
            Action = action;
            Items = items;
        }
    }

    /// <summary>
    /// The same shape, typed on IAudioInputModel.
    /// </summary>
    public record AudioMixInputCollectionChangedEventArgs :
        global::Obvoto.WaveLink.AppLogic.Events.IAudioMixCollectionChangedEventArgs<global::Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel>
    {
        public global::Obvoto.WaveLink.AppLogic.Events.CollectionAction Action { get; init; }

        public global::System.Collections.Generic.IReadOnlyList<global::Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel> Items { get; init; }
        public AudioMixInputCollectionChangedEventArgs(global::Obvoto.WaveLink.AppLogic.Events.CollectionAction action,
            global::System.Collections.Generic.IReadOnlyList<global::Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel> items)
        {
            Action = action;
            Items = items;
        }
    }
}
