namespace Obvoto.WaveLink.Services
{
    /// <summary>
    ///     Describes the direction of the App Mixer &lt;-&gt; Hardware Mixer transition.
    /// </summary>
    internal enum XLRProTransitionDirection
    {
        /// <summary>
        ///     Switching from Software Mixer (App Mixer) to Hardware Mixer.
        ///     Channels mode -> Mix mode.
        /// </summary>
        ToHardwareMixer,

        /// <summary>
        ///     Switching from Hardware Mixer to Software Mixer (App Mixer).
        ///     Mix mode -> Channels mode.
        /// </summary>
        ToSoftwareMixer
    }
}
