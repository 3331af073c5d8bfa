using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.System.Com;
using Windows.Win32.UI.Shell.PropertiesSystem;

namespace Windows.Win32.UI.Shell;

/// <summary>A read-only list of Shell items.</summary>
[ComImport]
[Guid("B63EA76D-1F85-456F-A19C-48159EFA858B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IShellItemArray
{
    unsafe void BindToHandler(IBindCtx pbc, global::System.Guid* bhid, global::System.Guid* riid, out void* ppvOut);

    unsafe void GetPropertyStore(GETPROPERTYSTOREFLAGS flags, global::System.Guid* riid, out void* ppv);

    unsafe void GetPropertyDescriptionList(PROPERTYKEY* keyType, global::System.Guid* riid, out void* ppv);

    SFGAO_FLAGS GetAttributes(SIATTRIBFLAGS AttribFlags, SFGAO_FLAGS sfgaoMask);

    uint GetCount();

    IShellItem GetItemAt(uint dwIndex);

    IEnumShellItems EnumItems();
}
