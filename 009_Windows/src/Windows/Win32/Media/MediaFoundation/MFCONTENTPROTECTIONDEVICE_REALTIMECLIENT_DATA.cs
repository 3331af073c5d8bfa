/*
 * Holds a task index, a ClassName field of type __char_260 and an int base priority, in that
 * native order.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFCONTENTPROTECTIONDEVICE_REALTIMECLIENT_DATA
{
	public uint TaskIndex;

	public __char_260 ClassName;

	public int BasePriority;
}
