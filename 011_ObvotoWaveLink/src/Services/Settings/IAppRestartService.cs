namespace Obvoto.WaveLink.Services.Settings
{
    /// <summary>
    /// Performs an app relaunch: start a fresh instance, then exit.
    /// </summary>
    internal interface IAppRestartService
    {
        /// <summary>
        /// Starts a new app instance and exits the current one.
        /// </summary>
        void Restart();
    }
}
