using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

namespace Obvoto.WaveLink.AppLogic.Events;

/// <summary>
/// Defines the event arguments for changes to an <see cref="IAudioInputModel"/> collection.
/// </summary>
public record AudioInputCollectionChangedEventArgs : IAudioMixCollectionChangedEventArgs<IAudioInputModel>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AudioInputCollectionChangedEventArgs"/> class.
    /// </summary>
    /// <inheritdoc cref="AudioMixCollectionChangedEventArgs(CollectionAction, IReadOnlyList{Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.IAudioMixModel})" select="param"/>
    /// <example>
    /// The following code creates <see cref="AudioInputCollectionChangedEventArgs"/> for a reset operation.
    /// <code>
    /// var args = new AudioInputCollectionChangedEventArgs(
    ///     action: CollectionAction.Reset,
    ///     items: Array.Empty&lt;IAudioInputModel&gt;());
    /// </code>
    /// </example>
    public AudioInputCollectionChangedEventArgs(CollectionAction action, IReadOnlyList<IAudioInputModel> items)
    {
        // The list is stored as given, not copied, and is not checked for null. As the example
        // shows, a Reset can carry an empty list instead of the affected items.
        Action = action;
        Items = items;
    }

    /// <summary>
    /// Gets the collection change action performed.
    /// </summary>
    public CollectionAction Action { get; init; }

    /// <summary>
    /// Gets the affected audio input models.
    /// </summary>
    public IReadOnlyList<IAudioInputModel> Items { get; init; }
}
