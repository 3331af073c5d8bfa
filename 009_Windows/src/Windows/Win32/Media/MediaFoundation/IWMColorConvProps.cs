/*
 * Configures a color converter with an integer mode and a crop setup. The crop takes separate
 * source and destination top-left offsets but one shared width and height, so both rectangles have
 * the same size.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("E6A49E22-C099-421D-AAD3-C061FB4AE85B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMColorConvProps
{
	void SetMode(int lMode);

	void SetFullCroppingParam(int lSrcCropLeft, int lSrcCropTop, int lDstCropLeft, int lDstCropTop, int lCropWidth, int lCropHeight);
}
