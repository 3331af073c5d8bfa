/*
 * Immutable set of flags about other apps using the camera, plus the latest streaming process id;
 * None is all false, zero and null.
 */
namespace Obvoto.Studio.Services;

internal sealed record CameraUsageReport(bool IsDeviceOpenInOtherApp,
                                         uint LatestStreamingProcessId,
                                         bool HasSeenOtherAppUsingDevice,
                                         bool IsControlledByOtherApp,
                                         bool? IsInUseByOtherApp)
{
    public static CameraUsageReport None { get; } = new(false, 0, false, false, null);
}
