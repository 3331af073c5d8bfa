using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.BaseClasses.WinUI.Extensions;

public static class UIElementExtensions
{
    /// <summary>Whether the keyboard focus is on the element or on an element inside it.</summary>
    public static bool HasKeyboardFocus(this UIElement element)
    {
        if (element.XamlRoot is null)
        {
            return false;
        }
        for (var focused = FocusManager.GetFocusedElement(element.XamlRoot) as DependencyObject; focused is not null; focused = VisualTreeHelper.GetParent(focused))
        {
            if (ReferenceEquals(focused, element))
            {
                return true;
            }
        }
        return false;
    }
}
