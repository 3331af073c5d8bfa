using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32;

/// <summary>Imports from HID.dll.</summary>
public static partial class PInvoke
{
    [DllImport("HID.dll", ExactSpelling = true, SetLastError = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern unsafe BOOLEAN HidD_GetFeature(HANDLE HidDeviceObject, void* ReportBuffer, uint ReportBufferLength);

    [DllImport("HID.dll", ExactSpelling = true, SetLastError = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern unsafe BOOLEAN HidD_SetFeature(HANDLE HidDeviceObject, void* ReportBuffer, uint ReportBufferLength);

    [DllImport("HID.dll", ExactSpelling = true, SetLastError = true)]
    [SupportedOSPlatform("windows5.1.2600")]
    public static extern unsafe BOOLEAN HidD_SetOutputReport(HANDLE HidDeviceObject, void* ReportBuffer, uint ReportBufferLength);

    [DllImport("HID.dll", ExactSpelling = true, SetLastError = true)]
    [SupportedOSPlatform("windows5.0")]
    public static extern unsafe BOOLEAN HidD_GetSerialNumberString(HANDLE HidDeviceObject, void* Buffer, uint BufferLength);

    /// <summary>Reads a feature report; ReportBuffer[0] holds the report id on entry.</summary>
    public static unsafe BOOLEAN HidD_GetFeature(SafeHandle HidDeviceObject, Span<byte> ReportBuffer)
        => CallWithHandle(HidDeviceObject, ReportBuffer, &HidD_GetFeature);

    /// <summary>Sends a feature report; ReportBuffer[0] holds the report id.</summary>
    public static unsafe BOOLEAN HidD_SetFeature(SafeHandle HidDeviceObject, Span<byte> ReportBuffer)
        => CallWithHandle(HidDeviceObject, ReportBuffer, &HidD_SetFeature);

    /// <summary>Sends an output report over the control pipe; ReportBuffer[0] holds the report id.</summary>
    public static unsafe BOOLEAN HidD_SetOutputReport(SafeHandle HidDeviceObject, Span<byte> ReportBuffer)
        => CallWithHandle(HidDeviceObject, ReportBuffer, &HidD_SetOutputReport);

    /// <summary>Reads the device's serial number as UTF-16 text into Buffer.</summary>
    public static unsafe BOOLEAN HidD_GetSerialNumberString(SafeHandle HidDeviceObject, Span<byte> Buffer)
        => CallWithHandle(HidDeviceObject, Buffer, &HidD_GetSerialNumberString);

    /// <summary>Keeps the handle alive (AddRef) and the buffer pinned for the length of one HID call.</summary>
    private static unsafe BOOLEAN CallWithHandle(SafeHandle handle, Span<byte> buffer, delegate*<HANDLE, void*, uint, BOOLEAN> call)
    {
        bool handleAddRef = false;
        try
        {
            fixed (byte* bufferLocal = buffer)
            {
                handle.DangerousAddRef(ref handleAddRef);
                return call(new HANDLE(handle.DangerousGetHandle()), bufferLocal, (uint)buffer.Length);
            }
        }
        finally
        {
            if (handleAddRef)
            {
                handle.DangerousRelease();
            }
        }
    }
}
