using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.System.Com;
using global::Windows.Win32.UI.Shell.PropertiesSystem;

namespace Windows.Win32.Media.MediaFoundation;

/// <include file='IMFSourceResolver.xml' path='doc/member[@name="IMFSourceResolver"]/*' />
[SupportedOSPlatform("windows6.0.6000")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("FBE5A32D-A497-4B61-BB85-97B1A848A6E3"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFSourceResolver
{
    /// <include file='IMFSourceResolver.xml' path='doc/member[@name="IMFSourceResolver.CreateObjectFromURL"]/*' />
    unsafe void CreateObjectFromURL(
        PCWSTR pwszURL,
        uint dwFlags,
        IPropertyStore pProps,
        MF_OBJECT_TYPE* pObjectType,
        [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

    /// <include file='IMFSourceResolver.xml' path='doc/member[@name="IMFSourceResolver.CreateObjectFromByteStream"]/*' />
    unsafe void CreateObjectFromByteStream(
        IMFByteStream pByteStream,
        PCWSTR pwszURL,
        uint dwFlags,
        IPropertyStore pProps,
        MF_OBJECT_TYPE* pObjectType,
        [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

    /// <include file='IMFSourceResolver.xml' path='doc/member[@name="IMFSourceResolver.BeginCreateObjectFromURL"]/*' />
    unsafe void BeginCreateObjectFromURL(
        PCWSTR pwszURL,
        uint dwFlags,
        IPropertyStore pProps,
        [Optional] IUnknown** ppIUnknownCancelCookie,
        IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)] object punkState);

    /// <include file='IMFSourceResolver.xml' path='doc/member[@name="IMFSourceResolver.EndCreateObjectFromURL"]/*' />
    unsafe void EndCreateObjectFromURL(
        IMFAsyncResult pResult,
        MF_OBJECT_TYPE* pObjectType,
        [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

    /// <include file='IMFSourceResolver.xml' path='doc/member[@name="IMFSourceResolver.BeginCreateObjectFromByteStream"]/*' />
    unsafe void BeginCreateObjectFromByteStream(
        IMFByteStream pByteStream,
        PCWSTR pwszURL,
        uint dwFlags,
        IPropertyStore pProps,
        [Optional] IUnknown** ppIUnknownCancelCookie,
        IMFAsyncCallback pCallback,
        [MarshalAs(UnmanagedType.IUnknown)] object punkState);

    /// <include file='IMFSourceResolver.xml' path='doc/member[@name="IMFSourceResolver.EndCreateObjectFromByteStream"]/*' />
    unsafe void EndCreateObjectFromByteStream(
        IMFAsyncResult pResult,
        MF_OBJECT_TYPE* pObjectType,
        [MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

    /// <include file='IMFSourceResolver.xml' path='doc/member[@name="IMFSourceResolver.CancelObjectCreation"]/*' />
    void CancelObjectCreation(
        [MarshalAs(UnmanagedType.IUnknown)] object pIUnknownCancelCookie);
}
