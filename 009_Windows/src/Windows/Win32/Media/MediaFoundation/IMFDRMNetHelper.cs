using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows6.1")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("3D1FF0EA-679A-4190-8D46-7FA69E8C7E15")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public unsafe interface IMFDRMNetHelper
{
    void ProcessLicenseRequest([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] pLicenseRequest, uint cbLicenseRequest, byte** ppLicenseResponse, out uint pcbLicenseResponse, Windows.Win32.Foundation.BSTR* pbstrKID);

    void GetChainedLicenseResponse(byte** ppLicenseResponse, out uint pcbLicenseResponse);
}
