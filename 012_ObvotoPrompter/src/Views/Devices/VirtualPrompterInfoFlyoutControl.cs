/*
 * A flyout control whose restore-defaults button click resets the attached prompter view model.
 */
using Obvoto.Prompter.ViewModels.Devices;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Devices;

public partial class VirtualPrompterInfoFlyoutControl : UserControl
{
    public VirtualPrompterViewModel? ViewModel { get; set; }

    /// <summary>
    /// Does nothing while no view model is attached.
    /// </summary>
    protected void RestoreDefaultButtonClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e) =>
        ViewModel?.Reset();
}
