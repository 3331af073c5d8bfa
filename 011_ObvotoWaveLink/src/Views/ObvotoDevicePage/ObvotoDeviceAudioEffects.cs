/*
 * A WinUI user control for a device page's audio-effects panel that exposes its whole state as
 * dependency properties, so a parent view can bind into its XAML: visibility flags, on/off
 * switches, slider values, settings commands, low-cut choices and the list of mixes. Each CLR
 * property only wraps GetValue/SetValue on its registered field, so change notification and
 * binding go through the property system and not through backing fields. Two static helpers turn
 * bound values into a visibility and an enabled state. The two event handlers pass work to the
 * XAML element named SoftwareEffectsList: one fills the add-effect flyout, the other may show a
 * paste context menu.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.Views.AudioEffects;
using Obvoto.WaveLink.Views.Resources;
using Obvoto.WaveLink.Views.Resources.AudioEffects;
using Obvoto.WaveLink.ViewModels;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage;

/// <summary>
/// Xaml component containing all Property Controls for Audioeffects.
/// </summary>
internal sealed partial class ObvotoDeviceAudioEffects : UserControl
{
    /// <summary>
    /// Defaults to true, unlike most flags here, so the add-effect path counts input as available
    /// until a parent binds a real value; GetAddEffectEnabled reads this value as its first
    /// argument.
    /// </summary>
    public static readonly DependencyProperty IsInputAvailableProperty =
        DependencyProperty.Register(nameof(IsInputAvailable), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(true));

    /// <summary>
    /// Until a parent binds a device type, the control reports NoWaveDevice.
    /// </summary>
    public static readonly DependencyProperty WaveDeviceTypeProperty =
        DependencyProperty.Register(nameof(WaveDeviceType), typeof(WaveDeviceType), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(WaveDeviceType.NoWaveDevice));

    /// <summary>
    /// Most Show* flags default to false, so their sections stay hidden until the parent turns them
    /// on.
    /// </summary>
    public static readonly DependencyProperty ShowHardwareEffectsSectionProperty =
        DependencyProperty.Register(nameof(ShowHardwareEffectsSection), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    public static readonly DependencyProperty ShowLowcutOnOffProperty =
                DependencyProperty.Register(nameof(ShowLowcutOnOff), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    public static readonly DependencyProperty ShowLowcutXLRProperty =
                DependencyProperty.Register(nameof(ShowLowcutXLR), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    public static readonly DependencyProperty ShowExpanderProperty =
        DependencyProperty.Register(nameof(ShowExpander), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    public static readonly DependencyProperty ShowBetterMakerProperty =
        DependencyProperty.Register(nameof(ShowBetterMaker), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    public static readonly DependencyProperty ShowCompressorProperty =
        DependencyProperty.Register(nameof(ShowCompressor), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    public static readonly DependencyProperty ShowFourBandEqualizerProperty =
        DependencyProperty.Register(nameof(ShowFourBandEqualizer), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    public static readonly DependencyProperty IsLowcutOnProperty =
        DependencyProperty.Register(nameof(IsLowcutOn), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    public static readonly DependencyProperty IsExpanderOnProperty =
       DependencyProperty.Register(nameof(IsExpanderOn), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    public static readonly DependencyProperty IsBetterMakerOnProperty =
        DependencyProperty.Register(nameof(IsBetterMakerOn), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    /// <summary>
    /// The default must be the double literal 0.0: a boxed int 0 could not be unboxed by the
    /// (double) cast in the getter and would throw InvalidCastException.
    /// </summary>
    public static readonly DependencyProperty BetterMakerValueProperty =
        DependencyProperty.Register(nameof(BetterMakerValue), typeof(double), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(0.0));

    public static readonly DependencyProperty IsCompressorOnProperty =
        DependencyProperty.Register(nameof(IsCompressorOn), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    public static readonly DependencyProperty IsFourBandEqualizerOnProperty =
        DependencyProperty.Register(nameof(IsFourBandEqualizerOn), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    public static readonly DependencyProperty IsLowcutXlrOnProperty =
        DependencyProperty.Register(nameof(IsLowcutXlrOn), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    /// <summary>
    /// Keep the default null: a collection instance placed in PropertyMetadata would be one object
    /// shared by every instance of this control.
    /// </summary>
    public static readonly DependencyProperty LowcutXlrValuesProperty =
        DependencyProperty.Register(nameof(LowcutXlrValues), typeof(ObservableCollection<EnumViewModel<LowcutXlrValues>>), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(null));

    /// <summary>
    /// Null until bound, meaning no low-cut value is selected.
    /// </summary>
    public static readonly DependencyProperty SelectedLowcutXlrValueProperty =
        DependencyProperty.Register(nameof(SelectedLowcutXlrValue), typeof(EnumViewModel<LowcutXlrValues>), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(null));

    /// <summary>
    /// The settings commands default to null; a button bound to a null command simply has no action
    /// to run.
    /// </summary>
    public static readonly DependencyProperty ExpanderSettingsCommandProperty =
        DependencyProperty.Register(nameof(ExpanderSettingsCommand), typeof(ICommand), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(null));

    public static readonly DependencyProperty CompressorSettingsCommandProperty =
        DependencyProperty.Register(nameof(CompressorSettingsCommand), typeof(ICommand), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(null));

    public static readonly DependencyProperty FourBandEqualizerSettingsCommandProperty =
        DependencyProperty.Register(nameof(FourBandEqualizerSettingsCommand), typeof(ICommand), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(null));

    /// <summary>
    /// Passed to GetAddEffectVisibility, so true hides the add-effect entry.
    /// </summary>
    public static readonly DependencyProperty IsLegacyDeviceNotInMixProperty =
        DependencyProperty.Register(nameof(IsLegacyDeviceNotInMix), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    /// <summary>
    /// Defaults to true, so adding to a mix counts as allowed until a parent says otherwise.
    /// </summary>
    public static readonly DependencyProperty CanAddToMixProperty =
        DependencyProperty.Register(nameof(CanAddToMix), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(true));

    /// <summary>
    /// Typed as IReadOnlyList, so this control only reads the mixes; the parent owns and supplies
    /// the list.
    /// </summary>
    public static readonly DependencyProperty MixesProperty =
        DependencyProperty.Register(nameof(Mixes), typeof(IReadOnlyList<IAudioMixModel>), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(null));

    public static readonly DependencyProperty SelectedMixProperty =
        DependencyProperty.Register(nameof(SelectedMix), typeof(IAudioMixModel), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(null));

    public static readonly DependencyProperty AddDeviceToSelectedMixCommandProperty =
        DependencyProperty.Register(nameof(AddDeviceToSelectedMixCommand), typeof(ICommand), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(null));

    /// <summary>
    /// The view model for the effect list. It is null until bound.
    /// </summary>
    public static readonly DependencyProperty AudioEffectListViewModelProperty =
                DependencyProperty.Register(nameof(AudioEffectListViewModel), typeof(AudioEffectListViewModel), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(null));

    public static readonly DependencyProperty IsVoiceFocusOnProperty =
        DependencyProperty.Register(nameof(IsVoiceFocusOn), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(false));

    /// <summary>
    /// As with BetterMakerValue, the 0.0 default must stay a double so the getter's unboxing cast
    /// succeeds.
    /// </summary>
    public static readonly DependencyProperty VoiceFocusValueProperty =
        DependencyProperty.Register(nameof(VoiceFocusValue), typeof(double), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(0.0));

    public static readonly DependencyProperty ShowVoiceFocusProperty =
        DependencyProperty.Register(nameof(ShowVoiceFocus), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(true));

    /// <summary>
    /// Null means no reason is given.
    /// </summary>
    public static readonly DependencyProperty SettingsUnavailableReasonProperty =
        DependencyProperty.Register(nameof(SettingsUnavailableReason), typeof(string), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(null));

    /// <summary>
    /// One of the few flags that default to true, so the plugin chain shows unless a parent hides
    /// it.
    /// </summary>
    public static readonly DependencyProperty ShowPluginChainProperty =
        DependencyProperty.Register(nameof(ShowPluginChain), typeof(bool), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(true));

    /// <summary>
    /// InitializeComponent loads the XAML and assigns named elements such as SoftwareEffectsList
    /// and AddAudioEffectButtonMenuFlyout; both handlers below rely on them being set.
    /// </summary>
    public ObvotoDeviceAudioEffects()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Bindings and styles set the dependency property directly through SetValue and skip these CLR
    /// setters, so any logic added to a setter would not run for bound values. Use a
    /// property-changed callback in the metadata instead.
    /// </summary>
    public bool IsInputAvailable
    {
        get => (bool)GetValue(IsInputAvailableProperty);
        set => SetValue(IsInputAvailableProperty, value);
    }

    public WaveDeviceType WaveDeviceType
    {
        get => (WaveDeviceType)GetValue(WaveDeviceTypeProperty);
        set => SetValue(WaveDeviceTypeProperty, value);
    }

    public bool ShowHardwareEffectsSection
    {
        get => (bool)GetValue(ShowHardwareEffectsSectionProperty);
        set => SetValue(ShowHardwareEffectsSectionProperty, value);
    }

    public bool ShowLowcutOnOff
    {
        get => (bool)GetValue(ShowLowcutOnOffProperty);
        set => SetValue(ShowLowcutOnOffProperty, value);
    }

    public bool ShowLowcutXLR
    {
        get => (bool)GetValue(ShowLowcutXLRProperty);
        set => SetValue(ShowLowcutXLRProperty, value);
    }

    public bool ShowExpander
    {
        get => (bool)GetValue(ShowExpanderProperty);
        set => SetValue(ShowExpanderProperty, value);
    }

    public bool ShowBetterMaker
    {
        get => (bool)GetValue(ShowBetterMakerProperty);
        set => SetValue(ShowBetterMakerProperty, value);
    }

    public bool ShowCompressor
    {
        get => (bool)GetValue(ShowCompressorProperty);
        set => SetValue(ShowCompressorProperty, value);
    }

    public bool ShowFourBandEqualizer
    {
        get => (bool)GetValue(ShowFourBandEqualizerProperty);
        set => SetValue(ShowFourBandEqualizerProperty, value);
    }

    public bool IsLowcutOn
    {
        get => (bool)GetValue(IsLowcutOnProperty);
        set => SetValue(IsLowcutOnProperty, value);
    }

    public bool IsExpanderOn
    {
        get => (bool)GetValue(IsExpanderOnProperty);
        set => SetValue(IsExpanderOnProperty, value);
    }

    public bool IsBetterMakerOn
    {
        get => (bool)GetValue(IsBetterMakerOnProperty);
        set => SetValue(IsBetterMakerOnProperty, value);
    }

    public double BetterMakerValue
    {
        get => (double)GetValue(BetterMakerValueProperty);
        set => SetValue(BetterMakerValueProperty, value);
    }

    public bool IsCompressorOn
    {
        get => (bool)GetValue(IsCompressorOnProperty);
        set => SetValue(IsCompressorOnProperty, value);
    }

    public bool IsFourBandEqualizerOn
    {
        get => (bool)GetValue(IsFourBandEqualizerOnProperty);
        set => SetValue(IsFourBandEqualizerOnProperty, value);
    }

    public bool IsLowcutXlrOn
    {
        get => (bool)GetValue(IsLowcutXlrOnProperty);
        set => SetValue(IsLowcutXlrOnProperty, value);
    }

    /// <summary>
    /// Returns the bound collection itself, which is null until a parent provides one.
    /// </summary>
    public ObservableCollection<EnumViewModel<LowcutXlrValues>> LowcutXlrValues
    {
        get => (ObservableCollection<EnumViewModel<LowcutXlrValues>>)GetValue(LowcutXlrValuesProperty);
        set => SetValue(LowcutXlrValuesProperty, value);
    }

    public EnumViewModel<LowcutXlrValues> SelectedLowcutXlrValue
    {
        get => (EnumViewModel<LowcutXlrValues>)GetValue(SelectedLowcutXlrValueProperty);
        set => SetValue(SelectedLowcutXlrValueProperty, value);
    }

    public ICommand ExpanderSettingsCommand
    {
        get => (ICommand)GetValue(ExpanderSettingsCommandProperty);
        set => SetValue(ExpanderSettingsCommandProperty, value);
    }

    public ICommand CompressorSettingsCommand
    {
        get => (ICommand)GetValue(CompressorSettingsCommandProperty);
        set => SetValue(CompressorSettingsCommandProperty, value);
    }

    public ICommand FourBandEqualizerSettingsCommand
    {
        get => (ICommand)GetValue(FourBandEqualizerSettingsCommandProperty);
        set => SetValue(FourBandEqualizerSettingsCommandProperty, value);
    }

    public bool IsLegacyDeviceNotInMix
    {
        get => (bool)GetValue(IsLegacyDeviceNotInMixProperty);
        set => SetValue(IsLegacyDeviceNotInMixProperty, value);
    }

    public bool CanAddToMix
    {
        get => (bool)GetValue(CanAddToMixProperty);
        set => SetValue(CanAddToMixProperty, value);
    }

    public IReadOnlyList<IAudioMixModel> Mixes
    {
        get => (IReadOnlyList<IAudioMixModel>)GetValue(MixesProperty);
        set => SetValue(MixesProperty, value);
    }

    public IAudioMixModel SelectedMix
    {
        get => (IAudioMixModel)GetValue(SelectedMixProperty);
        set => SetValue(SelectedMixProperty, value);
    }

    public ICommand AddDeviceToSelectedMixCommand
    {
        get => (ICommand)GetValue(AddDeviceToSelectedMixCommandProperty);
        set => SetValue(AddDeviceToSelectedMixCommandProperty, value);
    }

    public AudioEffectListViewModel AudioEffectListViewModel
    {
        get => (AudioEffectListViewModel)GetValue(AudioEffectListViewModelProperty);
        set => SetValue(AudioEffectListViewModelProperty, value);
    }

    public bool IsVoiceFocusOn
    {
        get => (bool)GetValue(IsVoiceFocusOnProperty);
        set => SetValue(IsVoiceFocusOnProperty, value);
    }

    public double VoiceFocusValue
    {
        get => (double)GetValue(VoiceFocusValueProperty);
        set => SetValue(VoiceFocusValueProperty, value);
    }

    public bool ShowVoiceFocus
    {
        get => (bool)GetValue(ShowVoiceFocusProperty);
        set => SetValue(ShowVoiceFocusProperty, value);
    }

    public string SettingsUnavailableReason
    {
        get => (string)GetValue(SettingsUnavailableReasonProperty);
        set => SetValue(SettingsUnavailableReasonProperty, value);
    }

    public bool ShowPluginChain
    {
        get => (bool)GetValue(ShowPluginChainProperty);
        set => SetValue(ShowPluginChainProperty, value);
    }

    /// <summary>
    /// A pure mapping. When isLegacyDeviceNotInMix is true the result is Visibility.Collapsed, and
    /// when it is false it is Visibility.Visible, so the add-effect control shows only for devices
    /// that are not legacy-and-outside-a-mix.
    /// </summary>
    public static Visibility GetAddEffectVisibility(bool isLegacyDeviceNotInMix) => isLegacyDeviceNotInMix ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>
    /// Registered after the helper methods and not with the other fields, but it works the same
    /// way. A null or empty value means nothing blocks adding an effect.
    /// </summary>
    public static readonly DependencyProperty AddEffectUnavailableReasonProperty =
        DependencyProperty.Register(nameof(AddEffectUnavailableReason), typeof(string), typeof(ObvotoDeviceAudioEffects), new PropertyMetadata(null));

    public string AddEffectUnavailableReason
    {
        get => (string)GetValue(AddEffectUnavailableReasonProperty);
        set => SetValue(AddEffectUnavailableReasonProperty, value);
    }

    /// <summary>
    /// Both conditions must hold. With input available and a null or empty reason the result is
    /// true; with input available and any non-empty reason it is false; with input unavailable it
    /// is false whatever the reason.
    /// </summary>
    public static bool GetAddEffectEnabled(
        bool isInputAvailable,
        string addEffectUnavailableReason) =>
        isInputAvailable && string.IsNullOrEmpty(addEffectUnavailableReason);

    /// <summary>
    /// Hands the flyout to SoftwareEffectsList on every click; which items go into the menu is
    /// decided there.
    /// </summary>
    private void AddAudioEffectButton_Click(object sender, RoutedEventArgs e)
    {
        SoftwareEffectsList.PopulateAddEffectMenuFlyout(AddAudioEffectButtonMenuFlyout);
    }

    /// <summary>
    /// The checks run from cheapest to most specific, and any early return leaves args.Handled
    /// unchanged so other handlers can still act on the request.
    /// </summary>
    private void Grid_ContextRequested(UIElement sender, ContextRequestedEventArgs args)
    {
        // A collapsed software list has nowhere to paste, so the request is ignored.
        if (SoftwareEffectsList.Visibility == Visibility.Collapsed)
        {
            return;
        }

        // Hardware effect items handle their own context requests.
        for (var element = args.OriginalSource as DependencyObject; element != null; element = VisualTreeHelper.GetParent(element))
        {
            // The walk climbs from the element that raised the event to the visual root and stops
            // when GetParent returns null. Any ListViewItem ancestor ends it, so the item's own
            // handler stays in charge.
            if (element is ListViewItem)
            {
                return;
            }
        }

        // The menu needs a FrameworkElement to anchor to; any other sender type gets no menu.
        if (sender is not FrameworkElement target)
        {
            return;
        }

        // The position is relative to sender. It stays null when TryGetPosition fails, as it does
        // for a context request raised from the keyboard, and the list then places the menu
        // itself.
        Point? position = null;
        if (args.TryGetPosition(sender, out var point))
        {
            position = point;
        }

        // Handled is set only when a menu was actually shown; otherwise the request keeps bubbling
        // to ancestors.
        if (SoftwareEffectsList.ShowPasteContextMenu(target, position))
        {
            args.Handled = true;
        }
    }
}
