/*
 * Runs content enabling as a begin/end asynchronous pair. BeginEnableContent takes the enabler
 * activation, the topology, a callback and a caller state object. EndEnableContent takes the
 * IMFAsyncResult that completes the operation. Neither method preserves the HRESULT, so a native
 * failure surfaces as an exception from whichever call returns it.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("ACF92459-6A61-42BD-B57C-B43E51203CB0")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFContentProtectionManager
{
    void BeginEnableContent(global::Windows.Win32.Media.MediaFoundation.IMFActivate pEnablerActivate, global::Windows.Win32.Media.MediaFoundation.IMFTopology pTopo, global::Windows.Win32.Media.MediaFoundation.IMFAsyncCallback pCallback, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkState);

    void EndEnableContent(global::Windows.Win32.Media.MediaFoundation.IMFAsyncResult pResult);
}
