/*
 * Configures a resizer with integer quality and interlace settings and with crop regions, each
 * given as an origin plus a width and height. The four-argument clip call takes only a source
 * rectangle. The eight-argument pair sets and reads the source and destination rectangles
 * together, and the getter writes all eight values back through ref parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("57665D4C-0414-4FAA-905B-10E546F81C33")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMResizerProps
{
	void SetResizerQuality(int lquality);

	void SetInterlaceMode(int lmode);

	void SetClipRegion(int lClipOriXSrc, int lClipOriYSrc, int lClipWidthSrc, int lClipHeightSrc);

	void SetFullCropRegion(int lClipOriXSrc, int lClipOriYSrc, int lClipWidthSrc, int lClipHeightSrc, int lClipOriXDst, int lClipOriYDst, int lClipWidthDst, int lClipHeightDst);

	void GetFullCropRegion(ref int lClipOriXSrc, ref int lClipOriYSrc, ref int lClipWidthSrc, ref int lClipHeightSrc, ref int lClipOriXDst, ref int lClipOriYDst, ref int lClipWidthDst, ref int lClipHeightDst);
}
