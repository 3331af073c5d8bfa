/*
 * Sets up a hardware key in a single call. The caller passes InputPrivateDataByteCount bytes at
 * InputPrivateData and receives a 64-bit value in OutputPrivateData. The input is a raw void
 * pointer, so the caller keeps that memory valid during the call.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("7EC4B1BD-43FB-4763-85D2-64FCB5C5F4CB")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.10240")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFContentDecryptorContext
{
    unsafe void InitializeHardwareKey(uint InputPrivateDataByteCount, [global::System.Runtime.InteropServices.Optional()] void* InputPrivateData, out ulong OutputPrivateData);
}
