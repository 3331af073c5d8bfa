/*
 * Derives the dialog from ContentDialogEx and loads its XAML markup on construction.
 */
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.WaveLink.Views.Notifications;

public sealed partial class PluginScanResultDialog : ContentDialogEx
{
    public PluginScanResultDialog()
    {
        this.InitializeComponent();
    }
}
