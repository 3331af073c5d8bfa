namespace Obvoto.WaveLink.Services
{
    /// <summary>
    /// Result of an attempt to start a service.
    /// </summary>
    public enum ServiceStartResult
    {
        /// <summary>
        /// The service was started.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The user denied the elevation request.
        /// </summary>
        UACDenied = 1,

        /// <summary>
        /// The service could not be started.
        /// </summary>
        Failed = 2,
    }
}
