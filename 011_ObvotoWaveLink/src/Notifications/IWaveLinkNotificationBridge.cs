using System;

namespace Obvoto.WaveLink.Notifications
{
    /// <summary>
    /// Surfaces WaveLink capture and output state as Windows App SDK toast notifications.
    /// </summary>
    public interface IWaveLinkNotificationBridge : IDisposable
    {
        /// <summary>
        /// Wires capture-state detection to toast notifications.
        /// </summary>
        void Build();
    }
}
