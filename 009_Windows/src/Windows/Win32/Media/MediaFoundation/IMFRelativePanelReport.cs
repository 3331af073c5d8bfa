/*
 * Declares a COM view holding a single reading, a relative panel value returned as a raw uint from
 * GetRelativePanel.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("F25362EA-2C0E-447F-81E2-755914CDC0C3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
public interface IMFRelativePanelReport
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetRelativePanel(out uint panel);
}
