/*
 * Declares a COM view like IMFRealTimeClient that also takes explicit base priorities, for the
 * threads and for work items on a multithreaded work queue.
 */
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("03910848-AB16-4611-B100-17B88AE2F248"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
public interface IMFRealTimeClientEx
{
	/// <summary>
	/// pdwTaskIndex is in and out: the native side writes back the task index it used, and that
	/// value replaces the caller's.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void RegisterThreadsEx([In, Out] ref uint pdwTaskIndex, [In] PCWSTR wszClassName, [In] int lBasePriority);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void UnregisterThreads();

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetWorkQueueEx([In] uint dwMultithreadedWorkQueueId, [In] int lWorkItemBasePriority);
}
