/*
 * Declares the table of running objects keyed by moniker: Register returns a cookie that Revoke
 * and NoteChangeTime take later, and the lookup methods take the moniker.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("00000010-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
public interface IRunningObjectTable
{
    /// <summary>
    /// grfFlags decide whether the registration keeps the object alive and which clients may see
    /// it; the caller must keep the cookie returned in pdwRegister in order to call Revoke.
    /// </summary>
    void Register(ROT_FLAGS grfFlags, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkObject, IMoniker pmkObjectName, out uint pdwRegister);

    void Revoke(uint dwRegister);

    /// <summary>
    /// Reports running (S_OK) or not running (S_FALSE) through its result code, which is returned
    /// as is.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    Foundation.HRESULT IsRunning(IMoniker pmkObjectName);

    /// <summary>
    /// The HRESULT is not preserved, so when nothing is registered under the moniker the call
    /// throws an exception.
    /// </summary>
    void GetObject(IMoniker pmkObjectName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppunkObject);

    unsafe void NoteChangeTime(uint dwRegister, global::System.Runtime.InteropServices.ComTypes.FILETIME* pfiletime);

    unsafe void GetTimeOfLastChange(IMoniker pmkObjectName, global::System.Runtime.InteropServices.ComTypes.FILETIME* pfiletime);

    void EnumRunning(out IEnumMoniker ppenumMoniker);
}
