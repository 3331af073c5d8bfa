/*
 * A dialog that shows plugin scan progress by storing each value passed to UpdateProgress in a
 * view model it creates once per instance.
 */
using Windows.Foundation;
using Windows.Foundation.Collections;

using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.WaveLink.Views.Notifications;

public sealed partial class PluginScanProgressDialog : ContentDialogEx
{
    public PluginScanProgressDialogViewModel DialogViewModel { get; } = new();

    public PluginScanProgressDialog()
    {
        InitializeComponent();
    }

    public void UpdateProgress(double progress)
    {
        // The value is stored as given, with no range check or clamping.
        DialogViewModel.ScanProgress = progress;
    }
}
