/*
 * Declares the managed COM view of a Media Foundation quality manager, which the pipeline keeps
 * informed. NotifyTopology and NotifyPresentationClock give it the topology and clock it works
 * against. NotifyProcessInput and NotifyProcessOutput then report each sample entering or leaving
 * a topology node. Quality events arrive through NotifyQualityEvent, and Shutdown ends its use.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("8D009D86-5B9F-4115-B1FC-9F80D52AB8AB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFQualityManager
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void NotifyTopology([In, MarshalAs(UnmanagedType.Interface)] IMFTopology pTopology);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void NotifyPresentationClock([In, MarshalAs(UnmanagedType.Interface)] IMFPresentationClock pClock);

	/// <summary>
	/// lInputIndex and lOutputIndex give the node's stream index the sample passed through. pSample
	/// is the sample itself.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void NotifyProcessInput([In, MarshalAs(UnmanagedType.Interface)] IMFTopologyNode pNode, [In] int lInputIndex, [In, MarshalAs(UnmanagedType.Interface)] IMFSample pSample);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void NotifyProcessOutput([In, MarshalAs(UnmanagedType.Interface)] IMFTopologyNode pNode, [In] int lOutputIndex, [In, MarshalAs(UnmanagedType.Interface)] IMFSample pSample);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void NotifyQualityEvent([In, MarshalAs(UnmanagedType.IUnknown)] object? pObject, [In, MarshalAs(UnmanagedType.Interface)] IMFMediaEvent pEvent);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void Shutdown();
}
