/*
 * Describes one step needed to enable content: its type GUID, a URL with its trust status, and
 * opaque data. The caller can run the step automatically, monitor it, or cancel it.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("D3C4EF59-49CE-4381-9071-D5BCD044C770")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFContentEnabler
{
    unsafe void GetEnableType(global::System.Guid* pType);

    /// <summary>
    /// ppwszURL receives a native string pointer whose length arrives in pcchURL. The runtime
    /// neither copies nor frees that string.
    /// </summary>
    unsafe void GetEnableURL(global::Windows.Win32.Foundation.PWSTR* ppwszURL, out uint pcchURL, global::Windows.Win32.Media.MediaFoundation.MF_URL_TRUST_STATUS* pTrustStatus);

    /// <summary>
    /// ppbData receives a raw byte pointer and pcbData its length, again with no runtime copy.
    /// </summary>
    unsafe void GetEnableData(byte** ppbData, out uint pcbData);

    unsafe void IsAutomaticSupported(global::Windows.Win32.Foundation.BOOL* pfAutomatic);

    void AutomaticEnable();

    void MonitorEnable();

    void Cancel();
}
