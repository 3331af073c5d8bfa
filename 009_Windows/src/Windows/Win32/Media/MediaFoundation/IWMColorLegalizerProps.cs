/*
 * Declares one COM call that passes an integer quality setting to a color legalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("776C93B3-B72D-4508-B6D0-208785F553E7")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMColorLegalizerProps
{
	void SetColorLegalizerQuality(int lquality);
}
