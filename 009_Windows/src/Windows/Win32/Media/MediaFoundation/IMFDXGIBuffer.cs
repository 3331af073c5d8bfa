/*
 * Exposes the graphics resource behind a media buffer. GetResource fetches it by interface ID,
 * GetSubresourceIndex reports which subresource the buffer covers, and GetUnknown and SetUnknown
 * fetch and store extra objects keyed by a GUID.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("E7174CFA-1C9E-48B1-8866-626226BFC258")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFDXGIBuffer
{
    /// <summary>
    /// riid points at the wanted interface GUID, and ppvObject receives a raw interface pointer
    /// with no runtime wrapper. Under COM rules, the caller releases it when done.
    /// </summary>
    unsafe void GetResource(global::System.Guid* riid, void** ppvObject);

    void GetSubresourceIndex(out uint puSubresource);

    unsafe void GetUnknown(global::System.Guid* guid, global::System.Guid* riid, void** ppvObject);

    unsafe void SetUnknown(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkData);
}
