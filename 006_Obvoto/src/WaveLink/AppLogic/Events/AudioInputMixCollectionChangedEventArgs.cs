using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;

namespace Obvoto.WaveLink.AppLogic.Events;

/// <summary>
/// Defines the event arguments for changes to an <see cref="IAudioInputMixModel"/> collection.
/// </summary>
public record AudioInputMixCollectionChangedEventArgs : IAudioMixCollectionChangedEventArgs<IAudioInputMixModel>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AudioInputMixCollectionChangedEventArgs"/> class.
    /// </summary>
    /// <param name="action">The collection change action performed.</param>
    /// <param name="items">The affected audio input mix models.</param>
    /// <example>
    /// The following code creates <see cref="AudioInputMixCollectionChangedEventArgs"/> for a remove operation.
    /// <code>
    /// var args = new AudioInputMixCollectionChangedEventArgs(
    ///     action: CollectionAction.Remove,
    ///     items: new IAudioInputMixModel[] { audioInputMix });
    /// </code>
    /// </example>
    public AudioInputMixCollectionChangedEventArgs(CollectionAction action, IReadOnlyList<IAudioInputMixModel> items)
    {
        // The list is stored as given, not copied, and is not checked for null or against the
        // action. Init setters still let a with-expression replace either value.
        Action = action;
        Items = items;
    }

    /// <summary>
    /// Gets the collection change action performed.
    /// </summary>
    public CollectionAction Action { get; init; }

    /// <summary>
    /// Gets the affected audio input mix models.
    /// </summary>
    public IReadOnlyList<IAudioInputMixModel> Items { get; init; }
}
