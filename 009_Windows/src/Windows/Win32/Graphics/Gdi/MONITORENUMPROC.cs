using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Gdi;

/// <summary>Called by EnumDisplayMonitors once for each monitor; returning false stops the enumeration.</summary>
[global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Winapi)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public unsafe delegate BOOL MONITORENUMPROC(HMONITOR param0, HDC param1, RECT* param2, LPARAM param3);
