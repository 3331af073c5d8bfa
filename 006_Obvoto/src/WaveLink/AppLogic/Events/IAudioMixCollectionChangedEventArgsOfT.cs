/*
 * Extends the collection change data with the affected items, which must be of a reference type.
 */
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Events
{
	public interface IAudioMixCollectionChangedEventArgs<T> : IAudioMixCollectionChangedEventArgs where T : class
    {
        public IReadOnlyList<T> Items { get; }
    }
}
