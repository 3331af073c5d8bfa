/*
 * Declares the COM contract through which an output trust authority reports the action it guards
 * and receives the policies it must enforce for that action.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("D19F8E94-B126-4446-890C-5DCB7AD71453")]
public interface IMFOutputTrustAuthority
{
    unsafe void GetAction(MFPOLICYMANAGER_ACTION* pAction);
    /// <summary>
    /// The marshaler sizes ppPolicy from nPolicy; ppbTicket and pcbTicket may both be null, and
    /// otherwise they receive a ticket buffer and its byte count.
    /// </summary>
    unsafe void SetPolicy([global::System.Runtime.InteropServices.Optional] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] IMFOutputPolicy[] ppPolicy, uint nPolicy, [global::System.Runtime.InteropServices.Optional] byte** ppbTicket, [global::System.Runtime.InteropServices.Optional] uint* pcbTicket);
}
