/*
 * The per-device counterpart of IMFDXGIBuffer. Every method takes the device as pUnkDevice and
 * works on that device's resource, subresource index, or GUID-keyed extra object. Unlike
 * IMFDXGIBuffer, interface results come back as out object, so the runtime wraps them and the
 * caller casts to the interface that riid names.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("B25D03FB-D148-45EF-BFED-F778B7566C07")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IMFDXGICrossAdapterBuffer
{
    /// <summary>
    /// The returned object is a runtime wrapper around the pointer that native code writes. Casting
    /// it to a managed interface the object does not support fails with InvalidCastException.
    /// </summary>
    unsafe void GetResourceForDevice([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkDevice, global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppvObject);

    /// <summary>
    /// The subresource index is reported for the given device.
    /// </summary>
    void GetSubresourceIndexForDevice([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkDevice, out uint puSubresource);

    unsafe void GetUnknownForDevice([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkDevice, global::System.Guid* guid, global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppvObject);

    /// <summary>
    /// pUnkData is marked Optional and marshaled as IUnknown, so passing null sends a null pointer
    /// to be stored against that GUID for the device.
    /// </summary>
    unsafe void SetUnknownForDevice([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkDevice, global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional()][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkData);
}
