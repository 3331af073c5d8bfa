/*
 * Shows a horizontal row of channel strips for one selected output mix, or for every input
 * channel, and adds a master volume and mute zone when a mix is selected. OnNavigatedTo resolves
 * the view model, reads the saved mix id from settings, builds the selectors and sets
 * SelectedMixSelector. Its change callback routes to SelectMix or SelectAllChannels, which unbind
 * the old master fader, save the choice, refill ChannelStrips and refresh the master zone.
 * Collection changes rebuild the selectors or resync the strips in place. Device events and a
 * fader callback keep volume and mute in step both ways, and OnNavigatedFrom removes every
 * subscription.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.Views.Resources.Converters;
using Obvoto.WaveLink.Views.TopBar;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Windows.UI;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.Views.MixingTable;

internal sealed partial class HorizontalCompactMixesPage : PageWithTopBar
{
    private readonly ILogger<HorizontalCompactMixesPage> _log;
    private readonly ISettingsService _settingsService;
    private MixingTableViewModel? _viewModel;
    private MixingTableOutputMixViewModel? _selectedMix;
    /// <summary>
    /// True while the all-channels entry is selected; then _selectedMix is null and the master zone
    /// hides its fader.
    /// </summary>
    private bool _isAllChannelsMode;
    /// <summary>
    /// Token from RegisterPropertyChangedCallback; 0 means no fader callback is registered, which
    /// UnbindMasterFader relies on.
    /// </summary>
    private long _masterFaderCallbackToken;
    /// <summary>
    /// Storyboard of the running mute colour animation, kept so a later call can stop it.
    /// </summary>
    private Storyboard? _masterMuteStoryboard;

    /// <summary>
    /// Changing this property runs OnSelectedMixSelectorChanged, so assigning it is what actually
    /// switches mixes.
    /// </summary>
    public static readonly DependencyProperty SelectedMixSelectorProperty =
        DependencyProperty.Register(nameof(SelectedMixSelector), typeof(CompactMixSelector), typeof(HorizontalCompactMixesPage),
            new PropertyMetadata(null, OnSelectedMixSelectorChanged));

    public CompactMixSelector? SelectedMixSelector
    {
        get => (CompactMixSelector?)GetValue(SelectedMixSelectorProperty);
        set => SetValue(SelectedMixSelectorProperty, value);
    }

    public ObservableCollection<CompactMixSelector> MixSelectors =>
        _selectionController.MixSelectors;

    /// <summary>
    /// Each entry pairs an input channel with its mix element, or with null when every channel is
    /// shown.
    /// </summary>
    public ObservableCollection<HorizontalChannelStripData> ChannelStrips { get; } = [];

    /// <summary>
    /// Field initializers run before the constructor body, so the controller exists before
    /// MixSelectors is first read.
    /// </summary>
    private readonly CompactMixSelectionController _selectionController = new();

    public HorizontalCompactMixesPage()
    {
        InitializeComponent();
        TopBar = TopBarInternal;
        _log = App.Current.Services.GetRequiredService<ILogger<HorizontalCompactMixesPage>>();
        _settingsService = App.Current.Services.GetRequiredService<ISettingsService>();
        // handledEventsToo makes wheel events that the scroll viewer or its children already
        // handled still reach OnPointerWheelChanged, which turns the wheel into horizontal
        // scrolling.
        ChannelScrollViewer.AddHandler(
                UIElement.PointerWheelChangedEvent,
                new PointerEventHandler(OnPointerWheelChanged),
                handledEventsToo: true);
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        _viewModel = App.Current.Services.GetRequiredService<MixingTableViewModel>();

        // SelectAllChannels saves an empty string, and an id whose mix no longer exists also finds
        // nothing; both cases fall back to all channels.
        var savedMixId = _settingsService.Get<string>(WaveLinkSettings.HorizontalCompactSelectedMixId);
        var restoredMix = !string.IsNullOrEmpty(savedMixId)
            ? _viewModel.OutputMixList.FirstOrDefault(m => m.Id == savedMixId)
            : null;

        // The selectors must be built before the lookup below, because MixSelectors is the
        // controller's collection.
        _selectionController.Build(_viewModel);
        if (restoredMix is not null)
        {
            // Assigning the selector fires OnSelectedMixSelectorChanged, which does the actual
            // SelectMix work.
            SelectedMixSelector = MixSelectors.FirstOrDefault(s => s.Mix == restoredMix);
        }
        else
        {
            SelectAllChannels();
        }

        // These handlers are removed again in OnNavigatedFrom while _viewModel is still set.
        _viewModel.OutputMixList.CollectionChanged += OnMixOrChannelCollectionChanged;
        _viewModel.InputChannelList.CollectionChanged += OnMixOrChannelCollectionChanged;

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        if (_viewModel != null)
        {
            _viewModel.OutputMixList.CollectionChanged -= OnMixOrChannelCollectionChanged;
            _viewModel.InputChannelList.CollectionChanged -= OnMixOrChannelCollectionChanged;
        }
        _selectionController.Unobserve();
        // Must run before _selectedMix is cleared, because it uses _selectedMix to find the mix
        // and device to unsubscribe from.
        UnbindMasterFader();
        ClearChannelStrips();
        _selectedMix = null;
        _viewModel = null;
        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// In all-channels mode, a mix list change rebuilds the selectors and reselects the
    /// all-channels entry, while an input change resyncs the strips in place so their controls
    /// survive. In mix mode, any change rebuilds the selectors and asks the controller for the
    /// previous mix by id.
    /// </summary>
    private void OnMixOrChannelCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (_isAllChannelsMode)
        {
            if (sender == _viewModel?.OutputMixList)
            {
                _selectionController.Build(_viewModel);
                SelectedMixSelector = MixSelectors.FirstOrDefault(s => s.Mix == null);
            }
            else
            {
                SyncChannelStripsToInputChannelList();
            }
        }
        else
        {
            _selectionController.Build(_viewModel);
            SelectedMixSelector = _selectionController.RestoreOrDefault(_selectedMix?.Id);
        }
    }

    /// <summary>
    /// Brings <see cref="ChannelStrips"/> into 1:1 sync with the current
    /// <c>MixingTableViewModel.InputChannelList</c> order. Reuses existing
    /// <see cref="HorizontalChannelStripData"/> entries that match a surviving
    /// Channel (so the per-strip control isn't torn down), drops entries whose
    /// channel was deleted, and inserts a fresh entry for any new channel.
    /// </summary>
    private void SyncChannelStripsToInputChannelList()
    {
        if (_viewModel is null) return;
        var inputs = _viewModel.InputChannelList;

        // Remove strips whose Channel is no longer present.
        for (var i = ChannelStrips.Count - 1; i >= 0; i--)
        {
            if (!inputs.Contains(ChannelStrips[i].Channel))
            {
                ChannelStrips.RemoveAt(i);
            }
        }

        // Walk the canonical order, inserting any channel that's missing.
        for (var i = 0; i < inputs.Count; i++)
        {
            var channel = inputs[i];

            // Search forward; if found, move it into place.
            var foundIndex = -1;
            // The search starts at i because positions before i already match inputs[0..i-1].
            for (var j = i; j < ChannelStrips.Count; j++)
            {
                if (ReferenceEquals(ChannelStrips[j].Channel, channel))
                {
                    foundIndex = j;
                    break;
                }
            }

            if (foundIndex < 0)
            {
                // New strips get a null element, matching the all-channels mode this sync runs in.
                ChannelStrips.Insert(i, new HorizontalChannelStripData(channel, null));
            }
            else if (foundIndex != i)
            {
                var moved = ChannelStrips[foundIndex];
                ChannelStrips.RemoveAt(foundIndex);
                ChannelStrips.Insert(i, moved);
            }
        }

        EmptyStatePanel.Visibility = ChannelStrips.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Unbinding comes first because it unsubscribes from the current _selectedMix, which is
    /// replaced on the next line. fromComboBox is true when called from the property callback, so
    /// the selector is set only for calls made from code.
    /// </summary>
    private void SelectMix(MixingTableOutputMixViewModel mix, bool fromComboBox = false)
    {
        UnbindMasterFader();
        _selectedMix = mix;
        _isAllChannelsMode = false;
        _settingsService.Set<string?>(WaveLinkSettings.HorizontalCompactSelectedMixId, mix.Id);
        PopulateChannelStrips();
        UpdateMasterZone();
        if (!fromComboBox)
        {
            SelectedMixSelector = MixSelectors.FirstOrDefault(s => s.Mix == mix);
        }
    }

    private void SelectAllChannels(bool fromComboBox = false)
    {
        UnbindMasterFader();
        _selectedMix = null;
        _isAllChannelsMode = true;
        // The empty string is the marker that OnNavigatedTo reads back as no restored mix.
        _settingsService.Set<string?>(WaveLinkSettings.HorizontalCompactSelectedMixId, string.Empty);
        PopulateChannelStrips();
        UpdateMasterZone();
        if (!fromComboBox)
        {
            SelectedMixSelector = MixSelectors.FirstOrDefault(s => s.Mix == null);
        }
    }

    private static void OnSelectedMixSelectorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var page = (HorizontalCompactMixesPage)d;
        // A null value, such as when no selector matched, is ignored and the current view stays.
        if (e.NewValue is not CompactMixSelector selector) return;

        if (selector.Mix == null)
        {
            page.SelectAllChannels(fromComboBox: true);
        }
        else
        {
            page.SelectMix(selector.Mix, fromComboBox: true);
        }
    }

    private void OnMixSelectorButtonClick(object sender, RoutedEventArgs e)
    {
        // The button only opens the drop-down; the choice itself arrives through
        // SelectedMixSelector.
        MixSelectorComboBox.IsDropDownOpen = true;
    }

    private void UpdateMasterZone()
    {
        if (_isAllChannelsMode)
        {
            MixSelectorText.Text = LocalizedString.Get("MixingTable_Compact_AllChannels");
            MixBadgeMix.Visibility = Visibility.Collapsed;
            MixBadgeAllChannels.Visibility = Visibility.Visible;
            MasterFader.Visibility = Visibility.Collapsed;
            MasterMuteButton.Visibility = Visibility.Collapsed;
            // Resets the zone background to the unmuted colour without animation, because this
            // mode has no mute button.
            ApplyMasterMuteVisuals(false, animate: false);
        }
        else if (_selectedMix != null && _viewModel != null)
        {
            MixSelectorText.Text = _selectedMix.Name;
            UpdateMixBadgeGlyph();
            MixBadgeMix.Visibility = Visibility.Visible;
            MixBadgeAllChannels.Visibility = Visibility.Collapsed;
            MasterFader.Visibility = Visibility.Visible;
            MasterMuteButton.Visibility = Visibility.Visible;
            // Subscribes to the new mix and its device; callers unbind the previous mix first.
            BindMasterFader();
        }
    }

    /// <summary>
    /// Sets <c>MixBadgeGlyph.Glyph</c> from <c>_selectedMix.SelectedIcon</c>.
    /// Invoked when a mix is selected and when its icon changes. Inline in
    /// <see cref="UpdateMasterZone"/> would only fire on selection swap, so
    /// the page needs a dedicated path for the live PropertyChanged
    /// subscription below.
    /// </summary>
    private void UpdateMixBadgeGlyph()
    {
        if (_selectedMix == null) return;
        MixBadgeGlyph.Glyph = Converters.IconIdToGlyph(_selectedMix.SelectedIcon) ?? string.Empty;
    }

    private void BindMasterFader()
    {
        if (_selectedMix == null) return;

        // Subscribe to mix-level changes (icon swap) so the badge
        // glyph stays in sync without a full repopulate.
        _selectedMix.PropertyChanged += OnSelectedMixPropertyChanged;

        var device = _selectedMix.VirtualMixOutputDevice;
        // Initial values are pushed before the fader callback is registered below, so this
        // assignment is not written back to the device.
        MasterFader.SliderValue = device.Volume;
        MasterMuteButton.IsChecked = device.IsMuted;
        MasterMuteIcon.Glyph = MuteIconConverter.Convert(device.Volume, device.IsMuted);
        ApplyMasterMuteVisuals(device.IsMuted, animate: false);
        device.PropertyChanged += OnMasterDevicePropertyChanged;
        // The token is kept so UnbindMasterFader can remove exactly this callback.
        _masterFaderCallbackToken = MasterFader.RegisterPropertyChangedCallback(
            VerticalLevelSlider.SliderValueProperty,
            OnMasterFaderValueChanged);
    }

    private void UnbindMasterFader()
    {
        if (_masterFaderCallbackToken != 0)
        {
            MasterFader.UnregisterPropertyChangedCallback(VerticalLevelSlider.SliderValueProperty, _masterFaderCallbackToken);
            _masterFaderCallbackToken = 0;
        }

        if (_selectedMix != null)
        {
            _selectedMix.PropertyChanged -= OnSelectedMixPropertyChanged;
            var device = _selectedMix.VirtualMixOutputDevice;
            if (device is not null)
            {
                device.PropertyChanged -= OnMasterDevicePropertyChanged;
            }
        }
    }

    /// <summary>
    /// Device-to-UI half of the master sync: volume updates the fader unless it is being dragged,
    /// and mute updates the button and animates the background. The icon is recomputed in both
    /// cases because it depends on volume and mute together.
    /// </summary>
    private void OnMasterDevicePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (_selectedMix == null) return;
        var device = _selectedMix.VirtualMixOutputDevice;

        if (e.PropertyName == nameof(GenericOutputDeviceViewModel.Volume))
        {
            // Defer to the slider while the user is actively dragging so a
            // device-side echo (cmpt-lib pushing back its known value) can't
            // snap the knob under their pointer mid-drag.
            if (!MasterFader.IsSliderDragging)
            {
                MasterFader.SliderValue = device.Volume;
            }
            MasterMuteIcon.Glyph = MuteIconConverter.Convert(device.Volume, device.IsMuted);
        }
        else if (e.PropertyName == nameof(GenericOutputDeviceViewModel.IsMuted))
        {
            MasterMuteButton.IsChecked = device.IsMuted;
            MasterMuteIcon.Glyph = MuteIconConverter.Convert(device.Volume, device.IsMuted);
            ApplyMasterMuteVisuals(device.IsMuted, animate: true);
        }
    }

    private void OnSelectedMixPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(MixingTableOutputMixViewModel.SelectedIcon))
        {
            UpdateMixBadgeGlyph();
        }
    }

    /// <summary>
    /// UI-to-device half of the master sync, fired for every SliderValue change after
    /// BindMasterFader registered it.
    /// </summary>
    private void OnMasterFaderValueChanged(DependencyObject sender, DependencyProperty dp)
    {
        if (_selectedMix == null) return;
        _selectedMix.VirtualMixOutputDevice.Volume = MasterFader.SliderValue;
    }

    private void ApplyMasterMuteVisuals(bool isMuted, bool animate)
    {
        // Both resources are read as Color values and used as the target colour of the zone
        // background.
        var muteColor = isMuted
            ? (Color)Microsoft.UI.Xaml.Application.Current.Resources["MixingTableElementMuteBackground"]
            : (Color)Microsoft.UI.Xaml.Application.Current.Resources["MixingTableElementBackground"];

        // Assumes the zone background is a SolidColorBrush, whose Color is changed directly or
        // animated.
        var bgBrush = (SolidColorBrush)MasterZoneGrid.Background;

        // A storyboard still holding its colour would override any later colour change, so it is
        // stopped first.
        _masterMuteStoryboard?.Stop();
        _masterMuteStoryboard = null;

        if (animate)
        {
            // EnableDependentAnimation is needed because a brush Color animation runs on the UI
            // thread and WinUI skips such animations unless they are enabled. The fade lasts 200
            // ms.
            var colorAnimation = new ColorAnimation
            {
                To = muteColor,
                Duration = new Duration(TimeSpan.FromMilliseconds(200)),
                EnableDependentAnimation = true
            };
            Storyboard.SetTarget(colorAnimation, bgBrush);
            Storyboard.SetTargetProperty(colorAnimation, "Color");

            var storyboard = new Storyboard();
            storyboard.Children.Add(colorAnimation);
            // When finished, the final colour is written as a local value and the storyboard is
            // stopped so it no longer holds the animated value. The identity check keeps an older
            // storyboard from clearing the reference to a newer one.
            storyboard.Completed += (_, _) =>
            {
                bgBrush.Color = muteColor;
                storyboard.Stop();
                if (_masterMuteStoryboard == storyboard)
                {
                    _masterMuteStoryboard = null;
                }
            };
            _masterMuteStoryboard = storyboard;
            storyboard.Begin();
        }
        else
        {
            bgBrush.Color = muteColor;
        }
    }

    private void OnMasterMuteClick(object sender, RoutedEventArgs e)
    {
        if (_selectedMix == null) return;
        // A null IsChecked state counts as unmuted.
        _selectedMix.VirtualMixOutputDevice.IsMuted = MasterMuteButton.IsChecked ?? false;
    }

    private void ClearChannelStrips()
    {
        ChannelStrips.Clear();
    }

    /// <summary>
    /// Rebuilds the strip list from scratch and then shows the empty-state panel if no strip was
    /// added.
    /// </summary>
    private void PopulateChannelStrips()
    {
        ClearChannelStrips();

        if (_viewModel == null) return;

        if (!_isAllChannelsMode && _selectedMix != null)
        {
            PopulateForMix(_selectedMix);
        }
        else
        {
            PopulateForAllChannels();
        }

        EmptyStatePanel.Visibility = ChannelStrips.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Only elements with IsInMix set get a strip, and each keeps its element so the strip can work
    /// on this mix.
    /// </summary>
    private void PopulateForMix(MixingTableOutputMixViewModel mix)
    {
        // Watch every Element's IsInMix so flipping a channel's routing on
        // this mix surfaces / hides its strip without requiring the user to
        // re-select the mix.
        _selectionController.ObserveMix(mix, OnElementIsInMixChanged);

        foreach (var element in mix.Elements.Where(el => el.IsInMix))
        {
            ChannelStrips.Add(new HorizontalChannelStripData(element.InputChannelViewModel, element));
        }
    }

    private void OnElementIsInMixChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(MixingTableElementViewModel.IsInMix))
        {
            // Repopulate the strip list to reflect the new filter.
            PopulateChannelStrips();
        }
    }

    private void PopulateForAllChannels()
    {
        if (_viewModel == null) return;

        foreach (var channel in _viewModel.InputChannelList)
        {
            ChannelStrips.Add(new HorizontalChannelStripData(channel, null));
        }
    }

    /// <summary>
    /// A control can receive a new data context while already attached, so it is detached first; a
    /// context that is not strip data leaves it detached.
    /// </summary>
    private void OnChannelStripControlDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
    {
        if (sender is HorizontalCompactChannelStripControl stripControl)
        {
            stripControl.Detach();

            if (args.NewValue is HorizontalChannelStripData data)
            {
                stripControl.Attach(data.Channel, data.Element);
            }
        }
    }

    /// <summary>
    /// Detaching on unload releases the channel and element the control was attached to.
    /// </summary>
    private void OnChannelStripControlUnloaded(object sender, RoutedEventArgs e)
    {
        if (sender is HorizontalCompactChannelStripControl stripControl)
        {
            stripControl.Detach();
        }
    }

    private void OnPointerWheelChanged(object sender, PointerRoutedEventArgs e)
    {
        var delta = e.GetCurrentPoint(ChannelScrollViewer).Properties.MouseWheelDelta;

        // Subtracting the delta makes a forward wheel turn (positive delta) scroll left. For
        // example, delta 120 at offset 300 gives 180. The last argument turns the scroll animation
        // off.
        ChannelScrollViewer.ChangeView(ChannelScrollViewer.HorizontalOffset - delta,
                                       null,
                                       null,
                                       true);

        // Marks the event handled so it is not routed further after the horizontal scroll.
        e.Handled = true;
    }
}
