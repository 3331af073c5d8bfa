using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;

namespace Obvoto.WaveLink.AppLogic.Events;

/// <summary>
/// Defines the event arguments for changes to an <see cref="IAudioMixModel"/> collection.
/// </summary>
public record AudioMixCollectionChangedEventArgs : IAudioMixCollectionChangedEventArgs<IAudioMixModel>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AudioMixCollectionChangedEventArgs"/> class.
    /// </summary>
    /// <param name="action">The collection change action performed.</param>
    /// <param name="items">The affected audio mix models.</param>
    /// <example>
    /// The following code creates <see cref="AudioMixCollectionChangedEventArgs"/> for an add operation.
    /// <code>
    /// var args = new AudioMixCollectionChangedEventArgs(
    ///     action: CollectionAction.Add,
    ///     items: new IAudioMixModel[] { audioMix });
    /// </code>
    /// </example>
    public AudioMixCollectionChangedEventArgs(CollectionAction action, IReadOnlyList<IAudioMixModel> items)
    {
        // The list is stored as given, not copied, so handlers see the caller's list. Nothing here
        // checks the list for null or checks that it matches the action.
        Action = action;
        Items = items;
    }

    /// <summary>
    /// Gets the collection change action performed.
    /// </summary>
    public CollectionAction Action { get; init; }

    /// <summary>
    /// Gets the affected audio mix models.
    /// </summary>
    public IReadOnlyList<IAudioMixModel> Items { get; init; }
}
