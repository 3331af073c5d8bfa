namespace Obvoto.WaveLink.Services.WebSocket.Handlers;

using System;

/// <summary>
/// Event arguments for mix output device changes.
/// </summary>
internal sealed class MixOutputDeviceChangedEventArgs : EventArgs
{
    /// <summary>
    /// Gets the unique identifier of the mix output device.
    /// </summary>
    public required string DeviceId { get; init; }
}
