using System;

namespace Obvoto.WaveLink.Notifications;

/// <summary>
/// Bridges the marketplace notification pipeline into WaveLink.
/// </summary>
public interface IMarketplaceNotificationBridge : IDisposable
{
    /// <summary>
    /// Wires the marketplace notifications.
    /// </summary>
    void Build();
}
