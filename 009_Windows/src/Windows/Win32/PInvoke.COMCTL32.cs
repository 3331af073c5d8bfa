/*
 * Declares the comctl32 window-subclassing calls: SetWindowSubclass installs a callback on a
 * window, DefSubclassProc hands a message on to the next handler, and RemoveWindowSubclass takes
 * the callback off.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Shell;

namespace Windows.Win32;

/// <summary>Imports from COMCTL32.dll.</summary>
public static partial class PInvoke
{
    /// <summary>
    /// The pair pfnSubclass and uIdSubclass identifies one subclass, so removal must pass the same
    /// two values.
    /// </summary>
    [DllImport("COMCTL32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.1.2600")]
    public static extern BOOL SetWindowSubclass(HWND hWnd, SUBCLASSPROC pfnSubclass, nuint uIdSubclass, nuint dwRefData);

    [DllImport("COMCTL32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.1.2600")]
    public static extern BOOL RemoveWindowSubclass(HWND hWnd, SUBCLASSPROC pfnSubclass, nuint uIdSubclass);

    [DllImport("COMCTL32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.1.2600")]
    public static extern LRESULT DefSubclassProc(HWND hWnd, uint uMsg, WPARAM wParam, LPARAM lParam);
}
