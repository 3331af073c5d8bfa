/*
 * Maps the inline flag to a NavigationView pane display mode, Left when inline and LeftCompact
 * otherwise, and assigns it only when it differs from the current mode.
 */
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation;

public static class NavigationViewPaneLayout
{
    public static void ApplyInlinePane(NavigationView navigationView, bool isInline)
    {
        var paneDisplayMode = isInline
            ? NavigationViewPaneDisplayMode.Left
            : NavigationViewPaneDisplayMode.LeftCompact;

        if (navigationView.PaneDisplayMode != paneDisplayMode)
        {
            navigationView.PaneDisplayMode = paneDisplayMode;
        }
    }
}
