using System;

namespace Obvoto.WaveLink.Notifications;

/// <summary>
/// Surfaces WaveCast connection and discovery status as Windows App SDK toast notifications.
/// </summary>
public interface IWaveCastNotificationBridge : IDisposable
{
    /// <summary>
    /// Wires the connection state to toast notifications.
    /// </summary>
    void Build();
}
