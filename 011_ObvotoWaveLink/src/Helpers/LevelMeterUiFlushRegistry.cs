using System;

namespace Obvoto.WaveLink.Helpers
{
    /// <summary>
    /// Registers level meters for a BaseClasses host-owned UI flush clock.
    /// </summary>
    public interface ILevelMeterUiFlush
    {
        /// <summary>
        /// Registers a flush callback.
        /// </summary>
        ILevelMeterUiFlushRegistration Register(Action flush);
    }

    /// <summary>
    /// Represents one level-meter flush registration.
    /// </summary>
    public interface ILevelMeterUiFlushRegistration : IDisposable
    {
        /// <summary>
        /// Requests a coalesced flush if this registration is attached.
        /// </summary>
        void Request();
    }
}
