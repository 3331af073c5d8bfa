/*
 * Declares a COM view that reports the limits quality control may push a component to: the most
 * aggressive drop mode and the lowest quality level it accepts.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("DFCD8E4D-30B5-4567-ACAA-8EB5B7853DC9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
public interface IMFQualityAdviseLimits
{
	/// <summary>
	/// Both getters write through pointers, so pass the address of a local.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetMaximumDropMode(MF_QUALITY_DROP_MODE* peDropMode);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetMinimumQualityLevel(MF_QUALITY_LEVEL* peQualityLevel);
}
