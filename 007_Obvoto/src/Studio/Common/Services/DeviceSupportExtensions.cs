namespace Obvoto.Studio.Common.Services;

using Obvoto.EGAVDeviceSupport;

/// <summary>
/// Provides extension methods for <see cref="EGAVDSResult"/> and <see cref="EGAVDS_DEVICE_HANDLE"/>.
/// </summary>
public static class DeviceSupportExtensions
{
    /// <summary>
    /// Ensures that the result is successful, otherwise, throws an exception in case of error.
    /// </summary>
    internal static EGAVDSResult EnsureSuccess(this EGAVDSResult result)
    {
        // EGAVDS_OKAsync counts as success too, so a call whose work finishes later does not throw
        // here.
        if (!result.IsSuccess())
        {
            throw new DeviceSupportException(result);
        }

        return result;
    }

    /// <summary>
    /// Ensures that the operation succeeded; otherwise, throws <see cref="DeviceSupportException"/>.
    /// </summary>
    internal static EGAVDSResult EnsureSuccess(this bool result)
    {
        if (!result)
        {
            // A bare false carries no result code, so the exception reports EGAVDS_ErrUnknown.
            throw new DeviceSupportException();
        }

        return EGAVDSResult.EGAVDS_OK;
    }

    /// <summary>
    /// Determines whether the input result is deemed a successful operation.
    /// </summary>
    public static bool IsSuccess(this EGAVDSResult result) =>
        result is EGAVDSResult.EGAVDS_OK or EGAVDSResult.EGAVDS_OKAsync;

    /// <summary>
    /// Gets the underlying native pointer from a device handle, or <see cref="nint.Zero"/> if unavailable.
    /// </summary>
    private static nint GetNativePointer(EGAVDS_DEVICE_HANDLE? handle)
    {
        if (handle?.handle is null)
        {
            return nint.Zero;
        }

        return SWIGTYPE_p_void.getCPtr(handle.handle).Handle;
    }

    /// <summary>
    /// Compares two device handles to determine whether they reference the same underlying device.
    /// </summary>
    public static bool IsSameDevice(this EGAVDS_DEVICE_HANDLE? handle, EGAVDS_DEVICE_HANDLE? other)
    {
        var nativeHandle = GetNativePointer(handle);
        // A missing handle or a zero pointer on either side always gives false, so two null
        // handles never count as the same device.
        return nativeHandle != nint.Zero && nativeHandle == GetNativePointer(other);
    }

    /// <summary>
    /// Returns a log-friendly string representation of a device handle.
    /// </summary>
    public static string ToLogString(this EGAVDS_DEVICE_HANDLE? handle)
    {
        var nativeHandle = GetNativePointer(handle);
        // Prints the native pointer in hex, for example 0x1A2B; a null handle or null inner
        // pointer prints "<null>".
        return nativeHandle != nint.Zero ? $"0x{nativeHandle.ToInt64():X}" : "<null>";
    }
};
