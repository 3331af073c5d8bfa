/*
 * Declares a COM view for querying which playback rates a source supports: the slowest and fastest
 * rate in a direction, with or without thinning, and whether a given rate works.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("0A9CCDBC-D797-4563-9667-94EC5D79292D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFRateSupport
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetSlowestRate([In] MFRATE_DIRECTION eDirection, [In] BOOL fThin, out float pflRate);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetFastestRate([In] MFRATE_DIRECTION eDirection, [In] BOOL fThin, out float pflRate);

	/// <summary>
	/// pflNearestSupportedRate is a ref parameter and must be initialized. It receives the closest
	/// rate the source supports; if the native side reports failure, an exception is thrown
	/// instead.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void IsRateSupported([In] BOOL fThin, [In] float flRate, ref float pflNearestSupportedRate);
}
