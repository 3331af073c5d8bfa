/*
 * Holds one color as four bytes laid out blue, green, red, then alpha. Reordering the fields would
 * swap channels in native memory.
 */
using System.Runtime.CompilerServices;
using Windows.Win32.Foundation;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFARGB
{
	public byte rgbBlue;

	public byte rgbGreen;

	public byte rgbRed;

	public byte rgbAlpha;
}
