/*
 * Declares the factory that creates instances of a class and can keep its server loaded.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("00000001-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
public interface IClassFactory
{
    /// <summary>
    /// pUnkOuter is optional and is set only for aggregation; riid points to the requested
    /// interface id, and ppvObject receives the new object.
    /// </summary>
    unsafe void CreateInstance([global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkOuter, global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppvObject);

    /// <summary>
    /// True adds a lock and false removes one, so each lock call needs a matching unlock call.
    /// </summary>
    void LockServer(Windows.Win32.Foundation.BOOL fLock);
}
