/*
 * A parameterless dialog whose whole look and behaviour come from its XAML.
 */
namespace Obvoto.WaveLink.Views.Notifications
{
    using Obvoto.BaseClasses.WinUI.Ui.Controls;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;

    public sealed partial class PluginScanNoResultsDialog : ContentDialogEx
    {
        public PluginScanNoResultsDialog()
        {
            // Loads the markup-defined content.
            this.InitializeComponent();
        }
    }
}
