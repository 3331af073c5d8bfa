using System;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.AppLogic.Models.Utility;

/// <summary>
/// Forwards volume changes for an output endpoint. Coalesces rapid <see cref="DispatchVolume"/>
/// calls into a single dispatch per <c>dispatchInterval</c>, with the most recent value winning.
/// </summary>
internal sealed class AudioEndpointVolumeDispatcher : IDisposable
{
    /// <summary>
    /// Holds at most one pending value; a newer enqueue replaces the older one before it is sent.
    /// </summary>
    private readonly LastWinsQueue<float> _queue;

    /// <param name="dispatchInterval">Minimum time between two dispatches.</param>
    /// <param name="applyVolumeAsync">Push callback (awaited).</param>
    public AudioEndpointVolumeDispatcher(
        TimeSpan dispatchInterval,
        Func<float, CancellationToken, Task> applyVolumeAsync)
    {
        // For example, with a 50 ms interval, ten calls within 50 ms lead to one callback carrying
        // the tenth value.
        _queue = new LastWinsQueue<float>(applyVolumeAsync, dispatchInterval);
    }

    /// <summary>
    /// Dispatches a new volume value to the device.
    /// Coalesces rapid calls — only the most recent value is forwarded.
    /// </summary>
    public void DispatchVolume(float volume)
    {
        _queue.Enqueue(volume);
    }

    internal bool HasPendingValue => _queue.HasPendingValue;

    /// <inheritdoc />
    public void Dispose()
    {
        // Disposing the queue ends further dispatches; DispatchVolume should not be called
        // afterwards.
        _queue.Dispose();
    }
}
