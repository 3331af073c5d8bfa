/*
 * Declares the HTTP Server API lifetime and configuration calls; HttpInitialize comes before the
 * others and HttpTerminate ends use with matching flags. A managed overload of
 * HttpQueryServiceConfiguration pins its arguments for one synchronous query.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Networking.HttpServer;

namespace Windows.Win32;

/// <summary>Imports from HTTPAPI.dll.</summary>
public static partial class PInvoke
{
    [DllImport("HTTPAPI.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows6.0.6000")]
    public static extern unsafe uint HttpInitialize(HTTPAPI_VERSION Version, HTTP_INITIALIZE Flags, void* pReserved);

    [DllImport("HTTPAPI.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows6.0.6000")]
    public static extern unsafe uint HttpTerminate(HTTP_INITIALIZE Flags, void* pReserved);

    [DllImport("HTTPAPI.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows6.0.6000")]
    public static extern unsafe uint HttpQueryServiceConfiguration(HANDLE ServiceHandle, HTTP_SERVICE_CONFIG_ID ConfigId, void* pInput, uint InputLength, void* pOutput, uint OutputLength, uint* pReturnLength, void* pOverlapped);

    /// <summary>Reads one HTTP.sys configuration record (synchronously, without a service handle).</summary>
    /// <returns>A Win32 error code; ERROR_INSUFFICIENT_BUFFER with pReturnLength set when pOutput is too small.</returns>
    public static unsafe uint HttpQueryServiceConfiguration(HTTP_SERVICE_CONFIG_ID ConfigId, ReadOnlySpan<byte> pInput, void* pOutput, uint OutputLength, out uint pReturnLength)
    {
        // Pinning pReturnLength lets the native call write the needed size straight into the out
        // parameter, which a caller uses to size a retry buffer after ERROR_INSUFFICIENT_BUFFER.
        fixed (uint* pReturnLengthLocal = &pReturnLength)
        {
            fixed (byte* pInputLocal = pInput)
            {
                // A null pOverlapped makes the call synchronous, so the pins only need to last for
                // this call; an empty pInput pins to a null pointer with length 0.
                return HttpQueryServiceConfiguration(HANDLE.Null, ConfigId, pInputLocal, (uint)pInput.Length, pOutput, OutputLength, pReturnLengthLocal, null);
            }
        }
    }
}
