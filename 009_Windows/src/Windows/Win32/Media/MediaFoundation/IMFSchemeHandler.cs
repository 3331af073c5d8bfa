using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.UI.Shell.PropertiesSystem;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("6D4C7B74-52A0-4BB7-B0DB-55F29F47A668")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSchemeHandler
{
    unsafe void BeginCreateObject(
        PCWSTR pwszURL,
        uint dwFlags,
        IPropertyStore pProps,
        [Optional] IUnknown** ppIUnknownCancelCookie,
        IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)] object punkState);
    unsafe void EndCreateObject(
        IMFAsyncResult pResult,
        MF_OBJECT_TYPE* pObjectType,
        [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);
    void CancelObjectCreation(
        [MarshalAs(UnmanagedType.IUnknown)] object pIUnknownCancelCookie);
}
