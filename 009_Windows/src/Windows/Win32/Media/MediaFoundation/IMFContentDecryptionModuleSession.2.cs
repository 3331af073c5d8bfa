/*
 * Drives one key session. GenerateRequest starts from init data of a given type, Update passes a
 * response back in, Load opens a session by its ID, and Close and Remove end it. The session ID,
 * expiration and key statuses can be read back. Pointer parameters hand raw native memory to the
 * caller without any runtime copy.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("4E233EFD-1DD2-49E8-B577-D63EEE4C0D33")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFContentDecryptionModuleSession
{
    unsafe void GetSessionId(global::Windows.Win32.Foundation.PWSTR* sessionId);

    void GetExpiration(out double expiration);

    /// <summary>
    /// keyStatuses receives a pointer to numKeyStatuses consecutive entries, which the runtime
    /// neither copies nor releases.
    /// </summary>
    unsafe void GetKeyStatuses(global::Windows.Win32.Media.MediaFoundation.MFMediaKeyStatus** keyStatuses, out uint numKeyStatuses);

    /// <summary>
    /// loaded is a raw pointer rather than an out parameter, so the caller supplies the address of
    /// a BOOL for the native side to write.
    /// </summary>
    unsafe void Load(global::Windows.Win32.Foundation.PCWSTR sessionId, global::Windows.Win32.Foundation.BOOL* loaded);

    void GenerateRequest(global::Windows.Win32.Foundation.PCWSTR initDataType, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] initData, uint initDataSize);

    /// <summary>
    /// responseSize must match the length of response, because only a pointer to its first byte
    /// reaches native code.
    /// </summary>
    void Update([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] response, uint responseSize);

    void Close();

    void Remove();
}
