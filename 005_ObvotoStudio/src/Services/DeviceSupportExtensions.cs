using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Services
{
    /// <summary>
    /// Extension methods for working with EGAVDS.
    /// </summary>
    public static class DeviceSupportExtensions
    {
        /// <summary>
        /// Ensures the result is successful, otherwise throws a <see cref="DeviceSupportException"/>.
        /// </summary>
        /// <param name="result">The result returned by an EGAVDS operation.</param>
        /// <returns>The same result if successful.</returns>
        internal static EGAVDSResult EnsureSuccess(this EGAVDSResult result)
        {
            // Any result other than OK counts as failure, so the thrown exception carries the
            // exact failing code for the caller to inspect.
            if (!result.IsSuccess())
                throw new DeviceSupportException(result);

            return result;
        }

        /// <summary>
        /// ValidityCheck helper method.
        /// </summary>
        internal static EGAVDSResult EnsureSuccess(this bool result)
        {
            // A false check has no native code to report, so the exception falls back to
            // UnknownFailure.
            if (!result)
                throw new DeviceSupportException();

            // Returning OK lets bool checks chain like native results.
            return EGAVDSResult.OK;
        }

        /// <summary>
        /// Determines whether the operation completed successfully.
        /// </summary>
        public static bool IsSuccess(this EGAVDSResult result)
            => result == EGAVDSResult.OK;
    }
}
