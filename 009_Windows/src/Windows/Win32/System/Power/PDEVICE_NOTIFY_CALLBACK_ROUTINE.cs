/*
 * Delegate type for a native callback using the platform calling convention. It takes an optional
 * context pointer, a numeric type and a setting pointer, and returns a uint.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.System.Power;

[UnmanagedFunctionPointer(CallingConvention.Winapi)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe delegate uint PDEVICE_NOTIFY_CALLBACK_ROUTINE([Optional] void* Context, uint Type, void* Setting);
