/*
 * Turns native EGAVDS return values into exceptions, and compares or logs device handles by the
 * raw native pointer they wrap.
 */
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Common.Services;

public static class DeviceSupportExtensions
{
    internal static EGAVDSResult EnsureSuccess(this EGAVDSResult result)
    {
        if (!result.IsSuccess())
            throw new DeviceSupportException(result);

        return result;
    }

    /// <summary>
    /// A false boolean carries no result code, so the thrown exception gets EGAVDS_ErrUnknown from
    /// the parameterless constructor.
    /// </summary>
    internal static EGAVDSResult EnsureSuccess(this bool result)
    {
        if (!result)
            throw new DeviceSupportException();

        return EGAVDSResult.EGAVDS_OK;
    }

    /// <summary>
    /// EGAVDS_OKAsync counts as success too, so EnsureSuccess returns it unchanged instead of
    /// throwing.
    /// </summary>
    public static bool IsSuccess(this EGAVDSResult result)
    {
        return result == EGAVDSResult.EGAVDS_OK || result == EGAVDSResult.EGAVDS_OKAsync;
    }

    /// <summary>
    /// Yields IntPtr.Zero for a null handle or a null inner handle, which the callers treat as no
    /// device.
    /// </summary>
    private static IntPtr GetNativePointer(EGAVDS_DEVICE_HANDLE? handle)
    {
        if (handle?.handle == null)
            return IntPtr.Zero;

        return SWIGTYPE_p_void.getCPtr(handle.handle).Handle;
    }

    public static bool IsSameDevice(this EGAVDS_DEVICE_HANDLE handle, EGAVDS_DEVICE_HANDLE other)
    {
        var otherPtr = GetNativePointer(other);
        var handlePtr = GetNativePointer(handle);
        // Two zero pointers are not the same device, because the first test rejects a zero
        // pointer.
        return handlePtr != IntPtr.Zero && handlePtr == otherPtr;
    }

    public static string ToLogString(this EGAVDS_DEVICE_HANDLE handle)
    {
        var ptr = GetNativePointer(handle);
        if (ptr != IntPtr.Zero)
            return $"0x{ptr.ToInt64():X}";

        return "<null>";
    }
}
