/*
 * Declares the COM contract for writing an object reference into a stream and later reading it
 * back as the interface named by an IID.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.Runtime.InteropServices.Guid("09EF5BE3-C8A7-469E-8B70-73BF25BB193F")]
public interface IMFObjectReferenceStream
{
    unsafe void SaveReference(global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnk);
    /// <summary>
    /// The object comes back as a raw interface pointer for riid, holding a reference that the
    /// caller must release.
    /// </summary>
    unsafe void LoadReference(global::System.Guid* riid, out void* ppv);
}
