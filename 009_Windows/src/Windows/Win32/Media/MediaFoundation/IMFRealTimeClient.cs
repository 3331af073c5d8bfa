/*
 * Declares a COM view that lets a component put its worker threads into a scheduling task class
 * and choose the work queue it uses. RegisterThreads joins the task class, and UnregisterThreads
 * leaves it.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("2347D60B-3FB5-480C-8803-8DF3ADCD3EF0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFRealTimeClient
{
	/// <summary>
	/// dwTaskIndex and wszClass together name the task and class to join. wszClass must stay valid
	/// for the duration of the call.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void RegisterThreads([In] uint dwTaskIndex, [In] PCWSTR wszClass);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void UnregisterThreads();

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetWorkQueue([In] uint dwWorkQueueId);
}
