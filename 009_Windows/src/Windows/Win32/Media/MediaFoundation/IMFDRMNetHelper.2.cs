/*
 * Handles license exchanges. ProcessLicenseRequest takes a request of cbLicenseRequest bytes and
 * writes back a response pointer, its length and a BSTR. GetChainedLicenseResponse returns a
 * further response the same way. Because the outputs are raw pointers, the runtime neither copies
 * nor frees the response bytes or the BSTR.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("3D1FF0EA-679A-4190-8D46-7FA69E8C7E15")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFDRMNetHelper
{
    unsafe void ProcessLicenseRequest([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pLicenseRequest, uint cbLicenseRequest, byte** ppLicenseResponse, out uint pcbLicenseResponse, global::Windows.Win32.Foundation.BSTR* pbstrKID);

    unsafe void GetChainedLicenseResponse(byte** ppLicenseResponse, out uint pcbLicenseResponse);
}
