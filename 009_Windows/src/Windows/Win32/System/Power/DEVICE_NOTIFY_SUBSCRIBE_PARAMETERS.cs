/*
 * Pairs a native callback delegate with an untyped context pointer, laid out in sequence so native
 * code can read both.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.System.Power;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DEVICE_NOTIFY_SUBSCRIBE_PARAMETERS
{
    public PDEVICE_NOTIFY_CALLBACK_ROUTINE Callback;

    /// <summary>
    /// This is an opaque pointer; nothing in this struct reads it or manages what it points to.
    /// </summary>
    public unsafe void* Context;
}
