/*
 * Delegate type for a native callback using the platform calling convention. It receives seven
 * values and returns nothing, and it must stay referenced while native code can still call it.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.UI.Accessibility;

[UnmanagedFunctionPointer(CallingConvention.Winapi)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public delegate void WINEVENTPROC(Windows.Win32.UI.Accessibility.HWINEVENTHOOK hWinEventHook, uint @event, Windows.Win32.Foundation.HWND hwnd, int idObject, int idChild, uint idEventThread, uint dwmsEventTime);
