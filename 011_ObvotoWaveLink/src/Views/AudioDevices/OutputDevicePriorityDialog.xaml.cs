using System.Runtime.CompilerServices;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Views.AudioDevices;

public sealed partial class OutputDevicePriorityDialog : ContentDialogEx
{
    /// <summary>
    /// One shared frozen-free brush reused for every idle row; the exit and recycle handlers both
    /// reset to this same instance.
    /// </summary>
    private static readonly SolidColorBrush IdleRowBrush = new(Colors.Transparent);

    /// <summary>
    /// Set by the caller before showing; every x:Bind path and command call tolerates it being
    /// null.
    /// </summary>
    public MainOutputDeviceViewModel? ViewModel { get; set; }

    public OutputDevicePriorityDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Add flyout ListView SelectionChanged: a device was picked — hide the flyout, add it to the priority list and
    /// clear the selection so the same device can be picked again later.
    /// </summary>
    private void OnAddableOutputDeviceSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var listView = (ListView)sender;
        var addableOutputDevice = (listView.SelectedItem as GenericOutputDeviceViewModel)!;
        // Fires again when selection is cleared below, with a null SelectedItem; this guard stops
        // that second pass.
        if (addableOutputDevice == null) return;

        this.AddDeviceFlyout.Hide();
        ViewModel?.AddPriorityListDeviceCommand.Execute(addableOutputDevice);

        listView.SelectedItem = null;
    }

    private void PriorityRow_PointerEntered(object sender, PointerRoutedEventArgs e)
    {
        if (sender is Grid row)
        {
            // Looked up on each hover, so a theme swap of this resource is picked up by the next
            // entered row.
            row.Background = (Brush)Application.Current.Resources["color-surface-subtle-hover-brush"];
        }
    }

    private void PriorityRow_PointerExited(object sender, PointerRoutedEventArgs e)
    {
        if (sender is Grid row)
        {
            row.Background = IdleRowBrush;
        }
    }

    /// <summary>
    /// Recycled ListView containers can carry a previous row's hover brush into a freshly-assigned container.
    /// Snap every container's root Grid back to transparent so a stale highlight never lingers.
    /// </summary>
    private void PriorityListView_ContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args)
    {
        // ContentTemplateRoot is null until the template is applied, so the pattern match skips
        // those containers.
        if (args.ItemContainer?.ContentTemplateRoot is Grid root)
        {
            root.Background = IdleRowBrush;
        }
    }
}
