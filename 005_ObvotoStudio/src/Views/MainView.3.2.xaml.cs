/*
 * Builds NavigationView menu items from navigation entries. Each of the three wrappers picks an
 * icon glyph and whether enabled state is tracked, then passes these to one shared builder. The
 * builder copies the entry's children and title onto a new item and can bind its enabled state to
 * the entry.
 */
using System.Collections.Concurrent;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.Studio.Common;
using Obvoto.Studio.Models;
using Obvoto.Studio.Services;
using Obvoto.Studio.Services.Navigation;
using Obvoto.Studio.ViewModels;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using WinRT;
using Application = Microsoft.UI.Xaml.Application;

namespace Obvoto.Studio.Views;

public sealed partial class MainView : IHasCustomTitleBar
{
    /// <summary>
    ///     Menu entry for a game capture device that follows the entry's enabled state.
    /// </summary>
    private static NavigationViewItem CreateGameCaptureNavigationItem(INavigationEntry entry)
    {
        return CreateNavigationItem(entry, Obvoto.Icons.ObvotoIcons.GameCapture_Outlined_L, true);
    }

    /// <summary>
    ///     Menu entry for a camera device that follows the entry's enabled state.
    /// </summary>
    private static NavigationViewItem CreateFacecamNavigationItem(INavigationEntry entry)
    {
        return CreateNavigationItem(entry, Obvoto.Icons.ObvotoIcons.Facecam_Outlined_M, true);
    }

    /// <summary>
    ///     Menu entry for a game capture device without enabled-state tracking.
    /// </summary>
    private static NavigationViewItem CreateStaticGameCaptureNavigationItem(INavigationEntry entry)
    {
        return CreateNavigationItem(entry, Obvoto.Icons.ObvotoIcons.GameCapture_Outlined_L, false);
    }

    /// <summary>
    /// A null entry still yields an item, with no children, no title text and no binding.
    /// </summary>
    private static NavigationViewItem CreateNavigationItem(INavigationEntry entry, string glyph, bool trackIsEnabled)
    {
        // The entry becomes the item's DataContext, so templates and handlers can read it back
        // from the item.
        var item = new NavigationViewItem
        {
            DataContext = entry,
            MenuItemsSource = entry?.Children,
            Icon = new FontIcon { Glyph = glyph },
            Content = new TextBlock { Text = entry?.Title },
        };

        // When tracking is off, the item stays enabled by default no matter what the entry
        // reports.
        if (trackIsEnabled && entry != null)
        {
            // The OneWay binding pushes later IsEnabled changes from the entry to the item, but
            // never the reverse.
            item.SetBinding(Control.IsEnabledProperty, new Binding
            {
                Source = entry,
                Path = new PropertyPath(nameof(INavigationEntry.IsEnabled)),
                Mode = BindingMode.OneWay,
            });
        }

        return item;
    }
}
