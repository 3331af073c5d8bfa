/*
 * Turns capture failure codes into MediaCaptureStatus values and answers yes-or-no questions built
 * on them. GetFailureStatus sorts a failed HRESULT into in-use, access-denied or generic. The
 * start-failure checks apply it to an exception's HResult alongside a reported status or the last
 * recorded error. IsUnconfirmedInUseByOtherApp narrows in-use to cases where no holding app is
 * known and the last error was device invalidation.
 */
using Windows.Win32;
using Windows.Win32.Foundation;

namespace Obvoto.Studio.Services;

internal static class MediaCaptureStatusClassifier
{
    /// <summary>
    /// Success codes give null, so callers can pass any HRESULT; for example E_ACCESSDENIED maps to
    /// the access-denied status and any unlisted failure to the generic one.
    /// </summary>
    public static MediaCaptureStatus? GetFailureStatus(HRESULT hresult)
    {
        if (!hresult.Failed)
        {
            return null;
        }

        // A failure to start streaming, a Win32 sharing violation, and an invalidated or preempted
        // device are all classed as another app holding the camera.
        if (hresult == HRESULT.MF_E_HW_MFT_FAILED_START_STREAMING ||
            hresult == PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_SHARING_VIOLATION) ||
            hresult == HRESULT.MF_E_VIDEO_RECORDING_DEVICE_INVALIDATED ||
            hresult == HRESULT.MF_E_VIDEO_RECORDING_DEVICE_PREEMPTED)
        {
            return MediaCaptureStatus.NotInitializedWithInUseByOtherAppError;
        }

        if (hresult == HRESULT.E_ACCESSDENIED)
        {
            return MediaCaptureStatus.NotInitializedWithAccessDeniedError;
        }

        return MediaCaptureStatus.NotInitializedWithGenericError;
    }

    public static bool IsInUseByOtherAppStatus(MediaCaptureStatus status)
    {
        // Access denied is not another app holding the camera, so it is not waited out as one.
        return status == MediaCaptureStatus.NotInitializedWithInUseByOtherAppError;
    }

    public static bool IsReadyForEnginePropertyUpdate(MediaCaptureStatus status)
    {
        return status == MediaCaptureStatus.Initialized ||
               status == MediaCaptureStatus.Recording;
    }

    public static bool IsInUseByOtherAppStatus(MediaCaptureStatus? status)
    {
        return status.HasValue && IsInUseByOtherAppStatus(status.Value);
    }

    /// <summary>
    /// A success HResult on the exception maps to null and adds nothing, so only the reported
    /// status can then make this true.
    /// </summary>
    public static bool IsInUseByOtherAppStartFailure(MediaCaptureStatus? status, Exception exception)
    {
        return IsInUseByOtherAppStatus(status) ||
               IsInUseByOtherAppStatus(GetFailureStatus((HRESULT)exception.HResult));
    }

    public static bool IsDeviceGoneFailure(Exception exception)
    {
        return IsDeviceGoneHResult(exception.HResult);
    }

    public static bool IsDeviceGoneStartFailure(MediaCaptureErrorDetails? lastError, Exception exception)
    {
        return IsDeviceGoneFailure(exception) ||
               (lastError is not null && IsDeviceGoneHResult(lastError.HResult));
    }

    public static bool IsUnconfirmedInUseByOtherApp(MediaCaptureStatus? status,
                                                    MediaCaptureErrorDetails? lastError,
                                                    bool hasAppHoldingDevice)
    {
        return IsInUseByOtherAppStatus(status) &&
               !hasAppHoldingDevice &&
               lastError is not null &&
               (HRESULT)lastError.HResult == HRESULT.MF_E_VIDEO_RECORDING_DEVICE_INVALIDATED;
    }

    /// <summary>
    /// Win32 codes wrapped as HRESULTs for a missing file, path or item, or a disconnected device,
    /// count as the device being gone.
    /// </summary>
    private static bool IsDeviceGoneHResult(int hresult)
    {
        var unboxedHResult = (HRESULT)hresult;
        return unboxedHResult == PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_FILE_NOT_FOUND) ||
               unboxedHResult == PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_PATH_NOT_FOUND) ||
               unboxedHResult == PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_DEVICE_NOT_CONNECTED) ||
               unboxedHResult == PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_NOT_FOUND);
    }
}
