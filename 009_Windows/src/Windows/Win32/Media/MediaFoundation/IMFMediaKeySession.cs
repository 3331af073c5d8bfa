/*
 * Models one key session: it reports errors, names its key system and session id, takes key data
 * through Update and is ended with Close.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("24FA67D5-D1D0-4DC5-995C-C0EFDC191FB5")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
public interface IMFMediaKeySession
{
    void GetError(out ushort code, out uint systemCode);

    /// <summary>
    /// BStr return marshaling turns the native BSTR into a string and frees the native copy. The
    /// same holds for SessionId.
    /// </summary>
    string KeySystem
    {
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
    }

    string SessionId
    {
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
    }
    /// <summary>
    /// Takes the first byte by reference and cb as the byte count. Pass the first element of a
    /// buffer holding at least cb bytes.
    /// </summary>
    void Update(in byte key, uint cb);
    void Close();
}
