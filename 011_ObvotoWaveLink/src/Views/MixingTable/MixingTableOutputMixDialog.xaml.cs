/*
 * Edits one output mix in a dialog with two segmented pages: audio output and mix settings. Typed
 * names are held locally and applied as a rename only when the dialog closes. The icon choice and
 * device assignment go straight to the view model. The caller sets ViewModel and then calls
 * Initialize to mark the current icon. Closing detaches the dialog from its view model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveLink.Views.Resources.Icons;
using CommunityToolkit.WinUI.Controls;

namespace Obvoto.WaveLink.Views.MixingTable;

public sealed partial class MixingTableOutputMixDialog : ContentDialogEx
{ 
    internal IList<SegmentedItem> SegmentedItems;
    public IOutputMixSettingsViewModel ViewModel { get; set; }
    public ICommand DeleteCommand { get; set; }
    public IList<ISelectableIcon> AvailableIcons { get; set; }
    private string _outputMixName = string.Empty;
    
    public MixingTableOutputMixDialog()
    {
        // Filled before InitializeComponent, so the list exists before the markup is loaded.
        AvailableIcons = [.. IconDefinitions.OutputMixIcons.Select((IIconDescription icon) => new SelectableIcon(icon))];
        InitializeComponent();
        
        Closed += OnClosed;
        SegmentedItems =
        [
            new SegmentedItem
                { Content = LocalizedString.Get("MixingTable_Header_AudioOutput"), Tag = ItemType.AudioOutput },
            new SegmentedItem
                { Content = LocalizedString.Get("MixingTable_Header_MixSettings"), Tag = ItemType.MixSettings }
        ];
        // The audio output page is shown first.
        PageSelector.SelectedItem = SegmentedItems[0];
    }

    private void OnClosed(ContentDialog sender, ContentDialogClosedEventArgs args)
    {
        // Blank or whitespace-only names are ignored, so clearing the box never renames the mix to
        // nothing.
        if (ViewModel != null && !string.IsNullOrWhiteSpace(_outputMixName))
        {
            ViewModel.Rename(_outputMixName);
        }
        // Unhooking, stopping bindings and clearing ViewModel stop a closed dialog from reacting
        // to the view model; the later handlers and Initialize then return early.
        Closed -= OnClosed;
        Bindings.StopTracking();
        ViewModel = null;
    }

    private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (sender is TextBox textBox)
        {
            _outputMixName = textBox.Text;
        }
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        if (InternalInvokeCloseButtonCommand.CanExecute(null))
        {
            InternalInvokeCloseButtonCommand.Execute(null);
        }
    }

    private void RemoveButton_Click(object sender, RoutedEventArgs e)
    {
        // With no DeleteCommand the null check yields false, so deletion is skipped but the dialog
        // still closes.
        if (DeleteCommand?.CanExecute(ViewModel) ?? false)
        {
            DeleteCommand.Execute(ViewModel);
        }
        
        if (InternalInvokeCloseButtonCommand.CanExecute(null))
        {
            InternalInvokeCloseButtonCommand.Execute(null);
        }
    }

    public void Initialize()
    {
        if (ViewModel == null)
        {
            return;
        }
        var mixIconDef = IconDefinitions.OutputMixIcons.First();
        // SingleOrDefault throws if two icons share the selected id; no match leaves every icon
        // unselected.
        var currentIcon = AvailableIcons.SingleOrDefault(icon => icon.Id.Equals(ViewModel.SelectedIcon));
        if (currentIcon == null)
        {
            return;
        }

        currentIcon.IsSelected = true;
    }

    private void IconListView_SelectionChanged(ItemsView sender, ItemsViewSelectionChangedEventArgs args)
    {
        if (ViewModel == null)
        {
            return;
        }
        // Items that are not icon descriptions, such as a cleared selection, are ignored.
        if (sender.SelectedItem is not IIconDescription newIcon)
        {
            return;
        }
        ViewModel.ChangeIcon(newIcon.Id);
    }

    private void ListView_AddOutputDevice_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (((ListView)sender).SelectedItem is IOutputDeviceCandidate deviceCandidate)
        {
            AddOutputDeviceFlyout.Hide();
            ViewModel?.AssignOutputDevice(deviceCandidate);
            // Clearing both lists lets the same candidate be picked again and still raise
            // SelectionChanged.
            ListViewAddOutputDeviceFromNoMix.SelectedItem = null;
            ListViewAddOutputDeviceFromOtherMix.SelectedItem = null;
        }
    }

    private void AddOutputDeviceFlyout_Opening(object sender, object e)
    {
        // The flyout content is sized to match the button it opens from.
        AddOutputDeviceFlyoutContent.Width = AddOutputDeviceButton.ActualWidth;
    }
}
