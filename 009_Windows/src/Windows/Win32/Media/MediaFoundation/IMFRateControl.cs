/*
 * Declares a COM view that sets and reads the playback rate. fThin says whether the rate may be
 * reached by thinning, that is, by not delivering every frame.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("88DDCD21-03C3-4275-91ED-55EE3929328F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFRateControl
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetRate([In] BOOL fThin, [In] float flRate);

	/// <summary>
	/// pflRate is a ref parameter, so C# requires it to be assigned before the call even though the
	/// native side overwrites it. pfThin takes the address of a local BOOL.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetRate(BOOL* pfThin, ref float pflRate);
}
