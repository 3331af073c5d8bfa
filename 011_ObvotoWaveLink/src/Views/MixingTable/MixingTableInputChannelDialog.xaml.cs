/*
 * A dialog for editing an input channel: renaming it, choosing its icon, and switching between
 * app, audio-effect and ducking tabs. The caller assigns ViewModel and DuckingTableViewModel, may
 * call SetChannelTab, and then calls Initialize, which fills the icon list, builds the tabs and
 * places an effects panel. Icon picks are sent to the view model at once. Typed names are kept in
 * a field and applied through Rename only when the dialog closes, and closing also detaches the
 * handlers and clears the view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using CommunityToolkit.WinUI.Controls;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.ViewModels.Ducking;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder;
using Obvoto.WaveLink.Views.Resources;
using Obvoto.WaveLink.Views.Resources.FxControls;
using Obvoto.WaveLink.Views.Resources.Icons;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Strings = Obvoto.BaseClasses.WinUI.Localization.LocalizedString;

namespace Obvoto.WaveLink.Views.MixingTable;

/// <summary>
///     The dialog for editing input channels.
/// </summary>
public sealed partial class MixingTableInputChannelDialog
{
    /// <summary>
    /// Holds the latest text from the name box; it is applied on close and only if it is not blank.
    /// </summary>
    private string                                 _channelName = string.Empty;
    private ChannelTab                             _startTab = ChannelTab.SoundEffects;
    /// <summary>
    /// True only while Initialize sets the starting icon, so that this preselection is not sent
    /// back through ChangeIcon.
    /// </summary>
    private bool                                   _isSelectingInitialIcon;
    /// <summary>
    /// When not null, the effects tab is shown greyed with this text as its tooltip and cannot be
    /// selected.
    /// </summary>
    private string?                                _effectsUnavailableReason;
    public readonly  ObservableCollection<SegmentedItem> SegmentedItems = [];
    private readonly SegmentedItem                 appsSelectorItem         = new() { Content = Strings.Get("MixingTable_Header_Apps"), Tag = ChannelTab.Apps };
    private readonly SegmentedItem                 audioEffectSelectorItem  = new() { Tag = ChannelTab.SoundEffects };
    private readonly SegmentedItem                 duckingSelectorItem      = new() { Content = Strings.Get("InputDialog_DuckingTable_Tab_Heading"), Tag = ChannelTab.Ducking };
    public           IInputChannelSettingsViewModel ViewModel        { get; set; }
    public           DuckingTableViewModel?         DuckingTableViewModel  { get; set; }
    public           ICommand?                      DeleteCommand { get; set; }

    /// <summary>
    ///     Access to this list is required by the xaml.
    /// </summary>
    public IList<IIconDescription> AvailableIcons { get; set; } = [];

    public MixingTableInputChannelDialog()
    {
        InitializeComponent();
        Closed += OnClosed;
    }


    /// <summary>
    ///     Sets the tab, which should be displayed, after this dialog was openend.
    /// </summary>
    public void SetChannelTab(ChannelTab channelTab)
    {
        _startTab = channelTab;
    }

    /// <summary>
    /// Must run after ViewModel and DuckingTableViewModel are assigned, because ComposeTabs reads
    /// both; with no ViewModel it does nothing.
    /// </summary>
    public void Initialize()
    {
        if (ViewModel == null)
        {
            return;
        }

        AvailableIcons = ViewModel.UsesDeviceIconSet
            ? [.. IconDefinitions.DeviceInputIcons]
            : [.. IconDefinitions.AppInputIcons];

        var defaultIcon = ViewModel.UsesDeviceIconSet
            ? IconDefinitions.DefaultDeviceInputIcon
            : IconDefinitions.DefaultAppInputIcon;

        _isSelectingInitialIcon = true;
        // Selects the icon whose Id matches SelectedIcon, or the default icon if none matches.
        // SingleOrDefault throws if two icons share that Id, and IndexOf returns -1 if the default
        // is not in the list, which leaves nothing selected.
        IconListView.SelectedIndex = AvailableIcons.IndexOf(AvailableIcons.SingleOrDefault(icon => icon.Id.Equals(ViewModel.SelectedIcon)) ?? defaultIcon);
        _isSelectingInitialIcon    = false;

        ComposeTabs(ViewModel);

        // CreateEffectsPanel returns null for an unknown view model type, which leaves the host
        // empty.
        EffectsHost.Content = CreateEffectsPanel();
    }

    /// <summary>
    ///     Fills in the available tabs for the input channel that was set in the view model.
    ///     If there is only one item it will not be shown.
    ///     So if it is eg. a wavecast input the tab will be invisible.
    /// </summary>
    private void ComposeTabs(IInputChannelSettingsViewModel viewModel)
    {
        SegmentedItems.Clear();
        if (viewModel.IsAppChannel)
        {
            SegmentedItems.Add(appsSelectorItem);
        }

        // The effects tab is always added, so an app channel that supports ducking shows three
        // tabs: Apps, effects, Ducking.
        SegmentedItems.Add(audioEffectSelectorItem);
        if (DuckingTableViewModel?.IsDuckingSupported ?? false)
        {
            SegmentedItems.Add(duckingSelectorItem);
        }

        // With only one tab the reason is dropped so that the lone effects tab stays selectable.
        // This also means a selectable tab always remains for the First call below.
        _effectsUnavailableReason = SegmentedItems.Count > 1
            ? viewModel.EffectsUnavailableReason
            : null;

        var effectsHeader = Strings.Get("MixingTable_Header_AudioEffects");
        audioEffectSelectorItem.Content = _effectsUnavailableReason == null
            ? effectsHeader
            : new TextBlock { Text = effectsHeader, Style = (Style)Resources["UnavailableTabHeaderStyle"] };
        ToolTipService.SetToolTip(audioEffectSelectorItem, _effectsUnavailableReason);
        AutomationProperties.SetHelpText(audioEffectSelectorItem, _effectsUnavailableReason ?? string.Empty);

        //find the element with the purpose and set it, then if it is our single tab handle it.
        ChannelSelector.SelectedItem = SegmentedItems.FirstOrDefault(item => IsSelectable(item) && item.Tag is ChannelTab t && t == _startTab) ??
                                       SegmentedItems.First(IsSelectable);
        // A single tab needs no selector, so the strip is hidden.
        ChannelSelector.Visibility = SegmentedItems.Count <= 1
            ? Visibility.Collapsed
            : Visibility.Visible;
    }

    /// <summary>
    /// Only the effects tab can be blocked, and only while a reason is set.
    /// </summary>
    private bool IsSelectable(SegmentedItem item) => item != audioEffectSelectorItem || _effectsUnavailableReason == null;

    private void ChannelSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (ChannelSelector.SelectedItem is SegmentedItem selected && !IsSelectable(selected))
        {
            // A click on the greyed effects tab falls back to the previously selected tab, or to
            // the first selectable tab if there was none.
            ChannelSelector.SelectedItem = e.RemovedItems.OfType<SegmentedItem>().FirstOrDefault(IsSelectable) ?? SegmentedItems.First(IsSelectable);
        }
    }

    /// <summary>
    ///     Returns null, if the viewmodel doesn't support effects.
    /// </summary>
    private UIElement? CreateEffectsPanel() => ViewModel switch
    {
        MixingTableInputChannelViewModel local        => new LocalChannelEffectsPanel { ViewModel = local },
        ViewModels.WaveCast.RemoteMixerChannelViewModel remote   => new WaveCast.RemoteChannelEffectsPanel { ViewModel = remote },
        _                                                => null
    };

    /// <summary>
    ///     In this method, changes to the viewmodel commit.
    /// </summary>
    private void OnClosed(ContentDialog sender, ContentDialogClosedEventArgs args)
    {
        if (ViewModel != null)
        {
            // A blank or whitespace-only name leaves the current name unchanged.
            if (!string.IsNullOrWhiteSpace(_channelName))
            {
                ViewModel.Rename(_channelName);
            }

            ViewModel.SampleRecorderViewModel?.ForceStopRecordingOrPlayback();
        }

        // The ducking view model is disposed on every close, even when ViewModel is already null.
        DuckingTableViewModel?.Dispose();

        // ViewModel is cleared last so that the commit steps above can still use it.
        Closed             -= OnClosed;
        EffectsHost.Content =  null;
        Bindings.StopTracking();
        ViewModel          =  null;
    }

    private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (sender is TextBox textBox)
        {
            _channelName = textBox.Text;
        }
    }

    private void IconListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Uses the first newly added item and ignores deselections, where AddedItems is empty.
        if (!_isSelectingInitialIcon && e.AddedItems.FirstOrDefault() is IIconDescription icon)
        {
            ViewModel?.ChangeIcon(icon.Id);
        }
    }



    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        // Closes the dialog through its close-button command, which raises Closed and runs
        // OnClosed.
        if (InternalInvokeCloseButtonCommand.CanExecute(null))
        {
            InternalInvokeCloseButtonCommand.Execute(null);
        }
    }

    private void RemoveButton_Click(object sender, RoutedEventArgs e)
    {
        // Delete receives the channel view model as its parameter, and the dialog then closes
        // whether or not the delete ran.
        if (DeleteCommand?.CanExecute(ViewModel) == true)
        {
            DeleteCommand.Execute(ViewModel);
        }

        if (InternalInvokeCloseButtonCommand.CanExecute(null))
        {
            InternalInvokeCloseButtonCommand.Execute(null);
        }
    }
}
