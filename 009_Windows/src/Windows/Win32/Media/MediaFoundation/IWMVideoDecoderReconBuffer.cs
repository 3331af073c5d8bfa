/*
 * Exchanges a video decoder's reconstructed frame through IMediaBuffer objects. One call reports
 * the frame size in a ref uint, which a caller can use to size the buffer it passes to the get
 * call. The set call takes a buffer in the other direction.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Media.DxMediaObjects;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("45BDA2AC-88E2-4923-98BA-3949080711A3")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMVideoDecoderReconBuffer
{
	void GetReconstructedVideoFrameSize(ref uint pdwSize);

	void GetReconstructedVideoFrame(IMediaBuffer pBuf);

	void SetReconstructedVideoFrame(IMediaBuffer pBuf);
}
