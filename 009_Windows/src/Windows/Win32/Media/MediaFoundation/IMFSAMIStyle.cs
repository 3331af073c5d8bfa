/*
 * Declares a COM view for choosing among the named styles of a SAMI source. GetStyleCount and
 * GetStyles list the style names, and SetSelectedStyle takes one of those names.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("A7E025DD-5303-4A62-89D6-E747E1EFAC73"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFSAMIStyle
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetStyleCount(out uint pdwCount);

	/// <summary>
	/// All styles come back in one PROPVARIANT holding an array, which the caller clears after use.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetStyles(out PROPVARIANT pPropVarStyleArray);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetSelectedStyle(PCWSTR pwszStyle);

	/// <summary>
	/// The selected style string is allocated on the native side, and the caller frees it with
	/// CoTaskMemFree.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetSelectedStyle(PWSTR* ppwszStyle);
}
