using Microsoft.UI;
using Microsoft.UI.Xaml;
using Windows.Win32.Foundation;

namespace Obvoto.BaseClasses.WinUI.Extensions;

public static class UIElementExtensions
{
    /// <summary>The handle of the window that shows the element; null while the element is in no window.</summary>
    public static HWND? GetParentWindow(this UIElement element)
    {
        if (element.XamlRoot?.ContentIslandEnvironment is not { } environment)
        {
            return null;
        }
        var hwnd = Win32Interop.GetWindowFromWindowId(environment.AppWindowId);
        return hwnd == 0 ? null : new HWND(hwnd);
    }
}
