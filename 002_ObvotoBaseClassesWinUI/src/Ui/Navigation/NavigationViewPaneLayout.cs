using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation;

/// <summary>
/// Switches a <see cref="NavigationView"/> pane between inline and compact display modes.
/// </summary>
public static class NavigationViewPaneLayout
{
    /// <summary>
    /// Sets <see cref="NavigationView.PaneDisplayMode"/> only when the desired mode changes.
    /// </summary>
    /// <param name="navigationView">The navigation view.</param>
    /// <param name="isInline">Whether the pane should be inline.</param>
    public static void ApplyInlinePane(NavigationView navigationView, bool isInline)
    {
        // Inline maps to Left and anything else to LeftCompact.
        var desiredMode = isInline ? NavigationViewPaneDisplayMode.Left : NavigationViewPaneDisplayMode.LeftCompact;
        // Assigning only on a change keeps repeated calls with the same flag from writing the
        // property again.
        if (navigationView.PaneDisplayMode != desiredMode)
        {
            navigationView.PaneDisplayMode = desiredMode;
        }
    }
}
