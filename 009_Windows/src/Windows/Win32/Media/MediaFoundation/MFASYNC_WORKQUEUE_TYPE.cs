/*
 * Names three work queue kinds with explicit values 0, 1 and 2, which must match the native
 * numbering.
 */
using System.Runtime.CompilerServices;
using Windows.Win32.Media.MediaFoundation;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MFASYNC_WORKQUEUE_TYPE : int
{
	MF_STANDARD_WORKQUEUE = 0,
	MF_WINDOW_WORKQUEUE = 1,
	MF_MULTITHREADED_WORKQUEUE = 2,
}
