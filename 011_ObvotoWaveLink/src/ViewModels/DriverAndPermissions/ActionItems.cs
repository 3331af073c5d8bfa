namespace Obvoto.WaveLink.ViewModels.DriverAndPermissions
{
    /// <summary>
    /// Steps of the driver and permissions setup.
    /// </summary>
    internal enum ActionItems
    {
        /// <summary>
        /// The setup steps run in this order; Finished is the state after the last step.
        /// </summary>
        InstallDriver = 0,
        RequestGlobalMicAccess = 1,
        RequestWaveLinkMicAccess = 2,
        RequestLocationAccess = 3,
        Finished = 4,
    }
}
