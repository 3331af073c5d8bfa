using Windows.Win32.Foundation;

namespace Windows.Win32.UI.WindowsAndMessaging;

/// <summary>A window procedure: handles one message sent to a window of a registered class.</summary>
[global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Winapi)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public delegate LRESULT WNDPROC(HWND param0, uint param1, WPARAM param2, LPARAM param3);
