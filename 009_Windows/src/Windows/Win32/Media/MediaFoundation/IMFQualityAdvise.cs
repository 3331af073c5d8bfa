/*
 * Declares the managed COM view through which quality control asks a pipeline component to drop
 * samples or lower its quality. SetDropMode and SetQualityLevel change settings that GetDropMode
 * and GetQualityLevel read back through caller pointers. DropTime asks the component to skip an
 * amount of time.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("EC15E2E9-E36B-4F7C-8758-77D452EF4CE7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFQualityAdvise
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetDropMode([In] MF_QUALITY_DROP_MODE eDropMode);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetQualityLevel([In] MF_QUALITY_LEVEL eQualityLevel);

	/// <summary>
	/// Both getters write through a pointer, so pass the address of a local enum value.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetDropMode(MF_QUALITY_DROP_MODE* peDropMode);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetQualityLevel(MF_QUALITY_LEVEL* peQualityLevel);

	/// <summary>
	/// hnsAmountToDrop is in 100-nanosecond units, so dropping half a second passes 5,000,000.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void DropTime([In] long hnsAmountToDrop);
}
