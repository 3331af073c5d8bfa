using Microsoft.UI.Xaml;

namespace Obvoto.BaseClasses.WinUI.Extensions;

public static class FrameworkElementExtensions
{
    /// <summary>
    /// Makes the element look up its theme resources again, e.g. after content was loaded into it that
    /// brought its own colors.
    /// </summary>
    public static void RefreshThemeResources(this FrameworkElement element)
    {
        var theme = element.RequestedTheme;
        element.RequestedTheme = theme == ElementTheme.Dark ? ElementTheme.Light : ElementTheme.Dark;
        element.RequestedTheme = theme;
    }

    /// <summary>Whether the element has the focus and got it from the keyboard (not from a pointer or from code).</summary>
    public static bool HasKeyboardFocus(this UIElement element) => element.FocusState == FocusState.Keyboard;
}
