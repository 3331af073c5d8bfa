/*
 * Menu flyout item whose content is defined in its paired XAML markup.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls
{
    public sealed partial class ExternalLinkMenuFlyoutItem : MenuFlyoutItem
    {
        public ExternalLinkMenuFlyoutItem()
        {
            // Loads that markup; without this call the item shows none of it.
            this.InitializeComponent();
        }
    }
}
