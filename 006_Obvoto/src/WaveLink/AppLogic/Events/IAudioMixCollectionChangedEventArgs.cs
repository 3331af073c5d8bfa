/*
 * Event data that carries only which collection action took place.
 */
namespace Obvoto.WaveLink.AppLogic.Events
{
    public interface IAudioMixCollectionChangedEventArgs
    {
        public CollectionAction Action { get; }
    }
}
