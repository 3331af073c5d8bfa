/*
 * Declares the bind context that moniker operations take: it holds objects bound during the
 * operation, the bind options and a table of object parameters keyed by string.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("0000000E-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
public interface IBindCtx
{
    /// <summary>
    /// Objects registered here stay held until RevokeObjectBound or ReleaseBoundObjects lets them
    /// go.
    /// </summary>
    void RegisterObjectBound([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punk);

    void RevokeObjectBound([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punk);

    void ReleaseBoundObjects();

    /// <summary>
    /// Both option methods take a pointer whose cbStruct must be set, so the callee knows how much
    /// of the structure it may use.
    /// </summary>
    unsafe void SetBindOptions(BIND_OPTS* pbindopts);

    unsafe void GetBindOptions(BIND_OPTS* pbindopts);

    void GetRunningObjectTable(out IRunningObjectTable pprot);

    /// <summary>
    /// Stores punk under pszKey; GetObjectParam reads that key back, EnumObjectParam lists the keys
    /// and RevokeObjectParam removes one.
    /// </summary>
    void RegisterObjectParam(Windows.Win32.Foundation.PWSTR pszKey, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punk);

    /// <summary>
    /// This method does not preserve the HRESULT, so a failing HRESULT, for example from a missing
    /// key, is thrown as an exception.
    /// </summary>
    void GetObjectParam(Windows.Win32.Foundation.PWSTR pszKey, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppunk);

    void EnumObjectParam(out IEnumString ppenum);

    void RevokeObjectParam(Windows.Win32.Foundation.PWSTR pszKey);
}
