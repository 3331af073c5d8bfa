/*
 * Lets a media engine report whether its source should move, and then hand out or take back its
 * byte stream, media source and source extension as one set. DetachMediaSource and
 * AttachMediaSource pass the same three objects in opposite directions. Only the media source is
 * required when attaching.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("A724B056-1B2E-4642-A6F3-DB9420C52908")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.1")]
public interface IMFMediaEngineSupportsSourceTransfer
{
    unsafe void ShouldTransferSource(Windows.Win32.Foundation.BOOL* pfShouldTransfer);
    void DetachMediaSource(out IMFByteStream ppByteStream, out IMFMediaSource ppMediaSource, out IMFMediaSourceExtension ppMSE);
    void AttachMediaSource([global::System.Runtime.InteropServices.Optional] IMFByteStream pByteStream, IMFMediaSource pMediaSource, [global::System.Runtime.InteropServices.Optional] IMFMediaSourceExtension pMSE);
}
