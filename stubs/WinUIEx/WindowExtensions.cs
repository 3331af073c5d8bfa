// Stand-in for WinUIEx, which no registry reached here serves (README.md): the window handle of a WinUI window.
using Microsoft.UI.Xaml;

namespace WinUIEx;

public static class WindowExtensions
{
    public static nint GetWindowHandle(this Window window) => WinRT.Interop.WindowNative.GetWindowHandle(window);
}
