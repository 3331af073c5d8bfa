/*
 * Holds one sample as four bytes laid out Cr, Cb, Y, then alpha. The field order defines the
 * native byte order.
 */
using System.Runtime.CompilerServices;
using Windows.Win32.Foundation;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFAYUVSample
{
	public byte bCrValue;

	public byte bCbValue;

	public byte bYValue;

	public byte bSampleAlpha8;
}
