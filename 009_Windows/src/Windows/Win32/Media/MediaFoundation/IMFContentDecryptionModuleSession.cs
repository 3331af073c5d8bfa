using System.CodeDom.Compiler;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[SupportedOSPlatform("windows10.0.19041")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("4E233EFD-1DD2-49E8-B577-D63EEE4C0D33")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFContentDecryptionModuleSession
{
    unsafe void GetSessionId(Windows.Win32.Foundation.PWSTR* sessionId);

    void GetExpiration(out double expiration);

    unsafe void GetKeyStatuses(MFMediaKeyStatus** keyStatuses, out uint numKeyStatuses);

    unsafe void Load(Windows.Win32.Foundation.PCWSTR sessionId, Windows.Win32.Foundation.BOOL* loaded);

    void GenerateRequest(Windows.Win32.Foundation.PCWSTR initDataType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] initData, uint initDataSize);

    void Update([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] response, uint responseSize);

    void Close();

    void Remove();
}
