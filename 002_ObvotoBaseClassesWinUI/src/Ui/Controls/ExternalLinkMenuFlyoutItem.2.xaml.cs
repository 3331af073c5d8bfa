/*
 * Defines a menu flyout item whose constructor loads the control's XAML markup, so it behaves as a
 * standard menu entry.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

public sealed partial class ExternalLinkMenuFlyoutItem : MenuFlyoutItem
{
    public ExternalLinkMenuFlyoutItem()
    {
        // Applies the markup's settings to this item; skipping this call leaves it as a plain,
        // unconfigured menu flyout item.
        InitializeComponent();
    }
}
