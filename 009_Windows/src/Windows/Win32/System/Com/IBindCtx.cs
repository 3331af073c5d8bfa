using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.System.Com;

[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[Guid("0000000E-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.0")]
public interface IBindCtx
{
    void RegisterObjectBound([MarshalAs(UnmanagedType.IUnknown)] [In] object punk);

    void RevokeObjectBound([MarshalAs(UnmanagedType.IUnknown)] [In] object punk);

    void ReleaseBoundObjects();

    unsafe void SetBindOptions(BIND_OPTS* pbindopts);

    unsafe void GetBindOptions(BIND_OPTS* pbindopts);

    void GetRunningObjectTable(out IRunningObjectTable pprot);

    void RegisterObjectParam(Foundation.PWSTR pszKey, [MarshalAs(UnmanagedType.IUnknown)] [In] object punk);

    void GetObjectParam(Foundation.PWSTR pszKey, [MarshalAs(UnmanagedType.IUnknown)] out object ppunk);

    void EnumObjectParam(out IEnumString ppenum);

    void RevokeObjectParam(Foundation.PWSTR pszKey);
}
