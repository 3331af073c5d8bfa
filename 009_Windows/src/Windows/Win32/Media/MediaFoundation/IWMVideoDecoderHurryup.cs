/*
 * Sets and reads a video decoder's integer hurry-up level. The getter writes the current level
 * into a caller's int passed by reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("352BB3BD-2D4D-4323-9E71-DCDCFBD53CA6")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMVideoDecoderHurryup
{
	void SetHurryup(int lHurryup);

	void GetHurryup(ref int plHurryup);
}
