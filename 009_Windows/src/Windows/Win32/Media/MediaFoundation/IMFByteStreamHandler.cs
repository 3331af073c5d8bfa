using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.UI.Shell.PropertiesSystem;

namespace Windows.Win32.Media.MediaFoundation;

[SupportedOSPlatform("windows6.0.6000")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Guid("BB420AA4-765B-4A1F-91FE-D6A8A143924C")]
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFByteStreamHandler
{
    unsafe void BeginCreateObject(IMFByteStream pByteStream, PCWSTR pwszURL, uint dwFlags, IPropertyStore pProps, [Optional] IUnknown** ppIUnknownCancelCookie, IMFAsyncCallback pCallback, [MarshalAs(UnmanagedType.IUnknown)] object punkState);
    unsafe void EndCreateObject(IMFAsyncResult pResult, MF_OBJECT_TYPE* pObjectType, [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);
    void CancelObjectCreation([MarshalAs(UnmanagedType.IUnknown)] object pIUnknownCancelCookie);
    void GetMaxNumberOfBytesRequiredForResolution(out ulong pqwBytes);
}
