using System;
using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("D3C4EF59-49CE-4381-9071-D5BCD044C770")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public unsafe interface IMFContentEnabler
{
    void GetEnableType(Guid* pType);

    void GetEnableURL(Windows.Win32.Foundation.PWSTR* ppwszURL, out uint pcchURL, MF_URL_TRUST_STATUS* pTrustStatus);

    void GetEnableData(byte** ppbData, out uint pcbData);

    void IsAutomaticSupported(Windows.Win32.Foundation.BOOL* pfAutomatic);

    void AutomaticEnable();

    void MonitorEnable();

    void Cancel();
}
