/*
 * Configures frame interpolation with input and output frame rates, each given as a rate integer
 * and a scale integer. It also takes an on/off switch as a Win32 BOOL and an integer complexity
 * level.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("4C06BB9B-626C-4614-8329-CC6A21B93FA0")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMFrameInterpProps
{
	void SetFrameRateIn(int lFrameRate, int lScale);

	void SetFrameRateOut(int lFrameRate, int lScale);

	void SetFrameInterpEnabled(BOOL bFIEnabled);

	void SetComplexityLevel(int iComplexity);
}
