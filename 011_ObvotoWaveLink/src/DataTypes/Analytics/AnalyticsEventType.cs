namespace Obvoto.WaveLink.DataTypes.Analytics
{
    /// <summary>
    /// Event type used for dynatrace Analytic.
    /// </summary>
    internal enum AnalyticsEventType
    {
        /// <summary>
        /// Returns if the Marketplace was opened.
        /// </summary>
        MarketplaceVisit,
        /// <summary>
        /// Returns if the SD SetChannel method is called.
        /// </summary>
        StreamDeckMethodSetChannel,
        /// <summary>
        /// Returns if the SD AddToChannel method is called.
        /// </summary>
        StreamDeckMethodAddToChannel,
        /// <summary>
        /// Returns if the SD SetMix method is called.
        /// </summary>
        StreamDeckMethodSetMix,
        /// <summary>
        /// Returns if the SD SetInputDevice method is called.
        /// </summary>
        StreamDeckMethodSetInputDevice,
        /// <summary>
        /// Returns if the SD SetOutputDevice method is called.
        /// </summary>
        StreamDeckMethodSetOutputDevice,
        /// <summary>
        /// Returns if the SD CreateProfileRequest method is called.
        /// </summary>
        StreamDeckMethodCreateProfileRequest
    }
}
