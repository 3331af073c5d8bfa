using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.UI.Shell;

/// <summary>An item of the Shell namespace (a file, a folder or a virtual item).</summary>
[ComImport]
[Guid("43826D1E-E718-42EE-BC55-A1E261C37BFE")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IShellItem
{
    unsafe void BindToHandler(IBindCtx pbc, global::System.Guid* bhid, global::System.Guid* riid, out void* ppv);

    IShellItem GetParent();

    PWSTR GetDisplayName(SIGDN sigdnName);

    SFGAO_FLAGS GetAttributes(SFGAO_FLAGS sfgaoMask);

    int Compare(IShellItem psi, uint hint);
}
