/*
 * Extends the quality-advice interface with NotifyQualityEvent, so a component can receive quality
 * events directly.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("F3706F0D-8EA2-4886-8000-7155E9EC2EAE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
public interface IMFQualityAdvise2 : IMFQualityAdvise
{
	/// <summary>
	/// The five IMFQualityAdvise members are redeclared with new in the base order, so their slots
	/// come before NotifyQualityEvent. Reordering them would route calls to the wrong native
	/// method.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void SetDropMode([In] MF_QUALITY_DROP_MODE eDropMode);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void SetQualityLevel([In] MF_QUALITY_LEVEL eQualityLevel);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new unsafe void GetDropMode(MF_QUALITY_DROP_MODE* peDropMode);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new unsafe void GetQualityLevel(MF_QUALITY_LEVEL* peQualityLevel);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void DropTime([In] long hnsAmountToDrop);

	/// <summary>
	/// pEvent carries the quality event, and pdwFlags receives a raw flag value the component
	/// reports back.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void NotifyQualityEvent([In, MarshalAs(UnmanagedType.Interface)] IMFMediaEvent pEvent, out uint pdwFlags);
}
