using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.ViewModels.MixingTable;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.MixingTable;

/// <summary>
/// Compact channel strip for the compact view: vertical fader with level meter, mute
/// button, channel icon and name.
///
/// <para>
/// Binds straight to the existing <c>MixingTableInputChannelViewModel</c> (its
/// <c>InputChannelVolume</c>/<c>AudioLevel</c>/<c>IsMuted</c>/<c>SelectedIcon</c>/
/// <c>InputChannels</c>) without a dedicated VM.
/// </para>
///
/// <para>
/// Exposes <see cref="IsMuted"/> as a dependency property so the mute-button toggle stays
/// two-way-bindable at the XAML layer.
/// </para>
///
/// <para>
/// An optional element passed to <see cref="Attach"/> switches volume/mute to the per-mix
/// element's properties (the compact view's current mix selection), leaving icon, name,
/// meter and presence on the channel object.
/// </para>
/// </summary>
internal sealed partial class HorizontalCompactChannelStripControl : UserControl
{
    /// <summary>
    /// Default false matches an unmuted strip before Attach supplies a real value.
    /// </summary>
    public static readonly DependencyProperty IsMutedProperty =
        DependencyProperty.Register(
            nameof(IsMuted),
            typeof(bool),
            typeof(HorizontalCompactChannelStripControl),
            new PropertyMetadata(false, OnIsMutedPropertyChanged));

    private MixingTableInputChannelViewModel? _channel;
    private MixingTableElementViewModel? _element;

    /// <summary>
    /// The token is kept but not used to unregister in the code shown; the callback lives as long
    /// as the control.
    /// </summary>
    private long _sliderValueCallbackToken;

    // Set while pushing the channel's mute value into IsMuted (ApplyMuteVisuals)
    // so OnIsMutedChanged's write-back into the VM doesn't fire for every load/refresh,
    // only for an actual user toggle (which goes through MuteButton's two-way
    // binding -> CLR property set).
    private bool _suppressMuteWriteback;

    public HorizontalCompactChannelStripControl()
    {
        this.InitializeComponent();
        // The hardware-mute text is fixed, so it is set once here rather than on every mute
        // change.
        HardwareMutedText.Text = Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get(
            "InputChannel_ObvotoDeviceHardwareInputMute_Title");

        // register RegisterPropertyChangedCallback BEFORE the initial
        // FaderControl.SliderValue assignment in Attach()
        _sliderValueCallbackToken = this.FaderControl.RegisterPropertyChangedCallback(
            Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.VerticalLevelSlider.SliderValueProperty,
            OnFaderSliderValueChanged);
    }

    public bool IsMuted
    {
        get => (bool)GetValue(IsMutedProperty);
        set => SetValue(IsMutedProperty, value);
    }

    private static void OnIsMutedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is HorizontalCompactChannelStripControl control)
        {
            control.OnIsMutedChanged((bool)e.NewValue);
        }
    }

    /// <summary>
    /// Reached for both user toggles and programmatic sets; only the former may write to the view
    /// model.
    /// </summary>
    private void OnIsMutedChanged(bool isMuted)
    {
        if (_suppressMuteWriteback)
        {
            return;
        }

        // The element, when bound, takes precedence so a toggle only affects the selected mix and
        // leaves the channel's own mute untouched.
        if (_element is not null)
        {
            _element.IsMuted = isMuted;
        }
        else if (_channel is not null)
        {
            _channel.IsMuted = isMuted;
        }

        // Called even when no view model is bound so the icon still follows the button.
        UpdateMuteGlyph(FaderControl.SliderValue, isMuted);
    }

    /// <summary>
    /// Binds this control to its <see cref="MixingTableInputChannelViewModel"/> (channel
    /// icon/name/meter/presence all come from the channel regardless of route) and, when
    /// non-null, an optional <see cref="MixingTableElementViewModel"/> (the current
    /// compact-view mix selection's fader/mute state).
    /// </summary>
    public void Attach(MixingTableInputChannelViewModel channel, MixingTableElementViewModel? element)
    {
        // Attach does not unsubscribe a previous binding; callers are expected to call Detach
        // before re-attaching, or handlers accumulate.
        _channel = channel;
        _element = element;

        ChannelIconElement.SelectedIcon = channel.SelectedIcon;
        ChannelIconElement.InputChannels = channel.InputChannels;
        ChannelNameText.Text = channel.Name;

        // This set fires OnFaderSliderValueChanged, but the callback ignores it because no drag is
        // in progress, so loading never writes a value back.
        FaderControl.SliderValue = element?.VolumeLevel ?? channel.InputChannelVolume;

        UpdateLevelMeter(channel.AudioLevel);

        bool effectiveIsMuted = element?.IsMuted ?? channel.IsMuted;
        // Hardware mute always comes from the channel, even when volume and soft mute come from
        // the element.
        ApplyMuteVisuals(effectiveIsMuted, FaderControl.SliderValue, channel.IsObvotoDeviceHardwareInputMuted);

        // IsPresent stays on the channel object regardless of route.
        ApplyPresenceVisuals(channel.IsPresent);

        // Subscriptions come after the initial state is pushed, so no change event arrives
        // half-initialised.
        channel.PropertyChanged += OnChannelPropertyChanged;
        if (element is not null)
        {
            element.PropertyChanged += OnElementPropertyChanged;
        }
    }

    /// <summary>
    /// Unsubscribes from <see cref="Attach"/>'s current binding.
    /// </summary>
    public void Detach()
    {
        if (_channel is not null)
        {
            _channel.PropertyChanged -= OnChannelPropertyChanged;
        }

        if (_element is not null)
        {
            _element.PropertyChanged -= OnElementPropertyChanged;
        }

        _channel = null;
        _element = null;
    }

    private void OnChannelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (_channel is null)
        {
            return;
        }

        switch (e.PropertyName)
        {
            case nameof(MixingTableInputChannelViewModel.AudioLevel):
                UpdateLevelMeter(_channel.AudioLevel);
                break;
            // With an element bound, channel volume and mute changes are ignored because they
            // belong to the "All channels" state, not the selected mix.
            case nameof(MixingTableInputChannelViewModel.InputChannelVolume) when _element is null:
                // No element bound: the channel object itself is the only
                // volume source for this strip.
                if (!FaderControl.IsSliderDragging)
                {
                    FaderControl.SliderValue = _channel.InputChannelVolume;
                }

                UpdateMuteGlyph(_channel.InputChannelVolume, _channel.IsMuted);
                break;
            case nameof(MixingTableInputChannelViewModel.IsMuted) when _element is null:
                ApplyMuteVisuals(_channel.IsMuted, FaderControl.SliderValue, _channel.IsObvotoDeviceHardwareInputMuted);
                break;
            // Re-applied regardless of element, because the soft-mute value must come from
            // whichever source is active.
            case nameof(MixingTableInputChannelViewModel.IsObvotoDeviceHardwareInputMuted):
                ApplyMuteVisuals(_element?.IsMuted ?? _channel.IsMuted, FaderControl.SliderValue, _channel.IsObvotoDeviceHardwareInputMuted);
                break;
            case nameof(MixingTableInputChannelViewModel.IsPresent):
                ApplyPresenceVisuals(_channel.IsPresent);
                break;
        }
    }

    private void OnElementPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (_element is null)
        {
            return;
        }

        switch (e.PropertyName)
        {
            case nameof(MixingTableElementViewModel.VolumeLevel):
                if (!FaderControl.IsSliderDragging)
                {
                    FaderControl.SliderValue = _element.VolumeLevel;
                }

                UpdateMuteGlyph(_element.VolumeLevel, _element.IsMuted);
                break;
            case nameof(MixingTableElementViewModel.IsMuted):
                ApplyMuteVisuals(_element.IsMuted, FaderControl.SliderValue, _channel?.IsObvotoDeviceHardwareInputMuted ?? false);
                break;
            // While an element is bound, both the channel's and the element's level changes write
            // to the same meter, whichever arrives last wins.
            case nameof(MixingTableElementViewModel.AudioLevel):
                UpdateLevelMeter(_element.AudioLevel);
                break;
        }
    }

    /// <summary>
    /// Writes the left/right meter values of <paramref name="audioLevel"/> into the
    /// <c>VerticalLevelSlider</c>'s <c>ValueLeft/ValueRight</c>.
    /// </summary>
    private void UpdateLevelMeter(AudioLevel audioLevel)
    {
        this.FaderControl.ValueLeft = audioLevel.Left;
        this.FaderControl.ValueRight = audioLevel.Right;
    }

    private void ApplyMuteVisuals(bool isSoftMuted, float volume, bool isHardwareMuted = false)
    {
        // The flag must surround the IsMuted set, since the property-changed callback runs
        // synchronously inside SetValue; without it every refresh would write back to the view
        // model.
        _suppressMuteWriteback = true;
        IsMuted = isSoftMuted;
        _suppressMuteWriteback = false;

        bool isMuted = isSoftMuted || isHardwareMuted;
        VisualStateManager.GoToState(this, isMuted ? nameof(Muted) : nameof(Normal), true);
        // The glyph reflects only the soft mute; hardware mute is shown through the visual state
        // and the replacement text.
        UpdateMuteGlyph(volume, isSoftMuted);

        // A hardware mute replaces the channel name with the hardware-mute text.
        ChannelNameText.Visibility = isHardwareMuted ? Visibility.Collapsed : Visibility.Visible;
        HardwareMutedText.Visibility = isHardwareMuted ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Dims the icon, disables fader and mute button and shows the unavailable text
    /// while the channel's device is not present.
    /// </summary>
    private void ApplyPresenceVisuals(bool isPresent)
    {
        ChannelIconElement.Opacity = isPresent ? 1.0 : 0.3;
        FaderControl.IsEnabled = isPresent;
        MuteButton.IsEnabled = isPresent;
        UnavailableText.Visibility = isPresent ? Visibility.Collapsed : Visibility.Visible;

        // Moving the name to the top leaves room for the bottom-aligned unavailable text in the
        // same cell.
        ChannelNameText.VerticalAlignment = isPresent
            ? Microsoft.UI.Xaml.VerticalAlignment.Center
            : Microsoft.UI.Xaml.VerticalAlignment.Top;
    }

    private void UpdateMuteGlyph(float volume, bool isMuted)
    {
        MuteIcon.Glyph =
            Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.MuteIconConverter.Convert(volume, isMuted);
    }

    /// <summary>
    /// Only user drags are forwarded; programmatic value sets from Attach or the change handlers
    /// are filtered out here, which prevents a write-back loop.
    /// </summary>
    private void OnFaderSliderValueChanged(DependencyObject sender, DependencyProperty dp)
    {
        if (!FaderControl.IsSliderDragging)
        {
            return;
        }

        // The user drags the fader: write the value to the element (selected mix)
        // or, without an element, to the channel.
        float target = FaderControl.SliderValue;
        if (_element is not null)
        {
            _element.VolumeLevel = target;
        }
        else if (_channel is not null)
        {
            _channel.InputChannelVolume = target;
        }
    }
}
