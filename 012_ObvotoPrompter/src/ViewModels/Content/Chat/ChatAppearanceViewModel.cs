/*
 * Holds the chat appearance settings for one device scope: it loads them from the settings
 * service, exposes them for binding, sends each change to the prompter renderer through the
 * content controller and writes them back through a debouncer. Each property change handler saves
 * and queues a push of that one value to the dispatcher queue, unless the _ignoreChanges flag is
 * set during bulk updates. When the controller raises ApiReady, slider ranges are taken from the
 * renderer first and then every value is pushed. Background opacity keeps two stored values, one
 * for normal mode and one for preview mode, and SetPreviewMode swaps between them. Dispose saves
 * one last time and unsubscribes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Rendering;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Ui;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

public sealed partial class ChatAppearanceViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Every save uses this one key, so all settings changes share a single debounce slot rather
    /// than one slot per property.
    /// </summary>
    private const string _debounceKey = "Save";
    /// <summary>
    /// The change handlers check this flag and return early while it is set, so bulk assignments
    /// (load, restore, preview switch) can skip the per-property save and push and do one of each
    /// afterwards.
    /// </summary>
    private bool _ignoreChanges;

    private readonly PrompterContentController _prompterContentController;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly ISettingsService _settings;
    private readonly string _deviceScopeKey;
    private readonly IDebouncer _debouncer;

    /// <summary>
    /// Normal-mode opacity. While preview mode is on, the Opacity slider shows the preview value,
    /// and this field keeps the normal value so it can be saved and restored.
    /// </summary>
    private int _backgroundAlphaPercent;
    /// <summary>
    /// Preview-mode opacity. While in normal mode, this field holds the value that will be shown
    /// when preview turns on.
    /// </summary>
    private int _backgroundAlphaPercentForPreview;
    private bool _isPreviewMode;
    /// <summary>
    /// Stays null until the renderer reports a range for background alpha. It is kept rather than
    /// applied directly because preview mode replaces the slider bounds, and ApplyOpacityRange
    /// needs it when returning to normal mode.
    /// </summary>
    private PrompterNumericRange? _rendererOpacityRange;

    /// <summary>Opacity slider range: device limits in normal mode, 10–80% in preview mode.</summary>
    public RangeValue<int> Opacity { get; set; }

    [ObservableProperty] public partial EnumViewModel<PrompterFontFamily> FontFamily { get; set; } = new(PrompterFontFamily.Default);
    public ObservableCollection<EnumViewModel<PrompterFontFamily>> FontFamilies { get; } = EnumViewModel<PrompterFontFamily>.CreateCollection();
    [ObservableProperty] public partial int FontSize { get; set; }
    public ObservableCollection<int> FontSizes { get; }
    [ObservableProperty] public partial global::Windows.UI.Color ForegroundColor { get; set; } = ChatAppearanceRecord.Default.ForegroundColor;
    [ObservableProperty] public partial global::Windows.UI.Color BackgroundColor { get; set; } = ChatAppearanceRecord.Default.BackgroundColor;

    public RangeValue<int> LineSpacingPercent { get; set; }
    public RangeValue<int> MessageSpacingPercent { get; set; }
    public RangeValue<int> HorizontalMarginPercent { get; set; }
    public RangeValue<int> VerticalMarginPercent { get; set; }

    public ExpandableSectionState TextSection { get; }
    public ExpandableSectionState BackgroundSection { get; }
    public ExpandableSectionState SpacingSection { get; }
    public ExpandableSectionState MarginSection { get; }
    public ExpandableSectionState FeaturesSection { get; }
    public ExpandableSectionState EmotesSection { get; }

    [ObservableProperty] public partial bool ShowTimestamps { get; set; }
    [ObservableProperty] public partial bool ShowPlatformBadges { get; set; }
    [ObservableProperty] public partial bool ShowAlternatingBackground { get; set; }
    [ObservableProperty] public partial bool ShowOverlay { get; set; }
    [ObservableProperty] public partial bool ShowDemo { get; set; }
    [ObservableProperty] public partial bool SevenTvEmotesEnabled { get; set; }
    [ObservableProperty] public partial bool BttvEmotesEnabled { get; set; }
    [ObservableProperty] public partial bool FfzEmotesEnabled { get; set; }
    [ObservableProperty] public partial bool AnimatedEmotesEnabled { get; set; } = true;

    public readonly bool IsDebug;
    public readonly bool IsThirdPartyEmotesSupported;

    public ChatAppearanceViewModel(
        PrompterContentController prompterContentController,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        ISettingsService settings,
        string deviceScopeKey,
        IDebouncerFactory debouncerFactory)
    {
        _prompterContentController = prompterContentController;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _settings = settings;
        _deviceScopeKey = deviceScopeKey;
        // All saves are routed through this debouncer with a 500 ms interval.
        _debouncer = debouncerFactory.Create(TimeSpan.FromMilliseconds(500));

        TextSection = new(settings, deviceScopeKey, "ChatAppearance.Text");
        BackgroundSection = new(settings, deviceScopeKey, "ChatAppearance.Background");
        SpacingSection = new(settings, deviceScopeKey, "ChatAppearance.Spacing");
        MarginSection = new(settings, deviceScopeKey, "ChatAppearance.Margin");
        FeaturesSection = new(settings, deviceScopeKey, "ChatAppearance.Features");
        EmotesSection = new(settings, deviceScopeKey, "ChatAppearance.Emotes");

        // The scope stays open until the constructor returns, so loading values from the record
        // into the properties below does not trigger saves or renderer pushes.
        using var _ = new BoolScope(ref _ignoreChanges);

        var record = settings.Get<ChatAppearanceRecord>(Settings.ChatAppearance.WithScope(deviceScopeKey));

        FontSize = record.FontSize;
        var typographyDefaults = GlobalDefinitions.TypographyDefinitions.FontSizes;
        // A stored size that is not among the default sizes is added and the list sorted, so the
        // picker can still show it. For example, defaults {12, 14, 16} with a stored 15 give {12,
        // 14, 15, 16}.
        if (!typographyDefaults.Contains(FontSize))
        {
            FontSizes = new ObservableCollection<int>(typographyDefaults.Append(FontSize).OrderBy(s => s));
        }
        else
        {
            FontSizes = new ObservableCollection<int>(typographyDefaults);
        }

        _backgroundAlphaPercent = record.BackgroundAlphaPercent;
        // Only the preview value is clamped on load. The normal value is used as stored.
        _backgroundAlphaPercentForPreview = GlobalDefinitions.PreviewOpacityDefinitions.Clamp(record.BackgroundAlphaPercentForPreview);
        // The slider starts in normal mode with a 0–100 range. The renderer's own limits replace
        // this in SyncRanges once the API is ready.
        Opacity = new RangeValue<int>(record.BackgroundAlphaPercent, 0, 100, 1, OnOpacityChanged);
        ForegroundColor = record.ForegroundColor;
        BackgroundColor = record.BackgroundColor;
        FontFamily = record.FontFamily;
        LineSpacingPercent = new RangeValue<int>(record.LineSpacingPercent, 0, 100, 1, OnLineSpacingPercentChanged);
        MessageSpacingPercent = new RangeValue<int>(record.MessageSpacingPercent, 0, 100, 1, OnMessageSpacingPercentChanged);
        HorizontalMarginPercent = new RangeValue<int>(record.HorizontalMarginPercent, 0, 100, 1, OnHorizontalMarginPercentChanged);
        VerticalMarginPercent = new RangeValue<int>(record.VerticalMarginPercent, 0, 100, 1, OnVerticalMarginPercentChanged);
        ShowTimestamps = record.ShowTimestamps;
        ShowPlatformBadges = record.ShowPlatformBadges;
        ShowAlternatingBackground = record.ShowAlternatingBackgrounds;
        ShowOverlay = record.ShowOverlay;

        // Emote switches take their values from the stored record.
        SevenTvEmotesEnabled = record.SevenTvEmotesEnabled;
        BttvEmotesEnabled = record.BttvEmotesEnabled;
        FfzEmotesEnabled = record.FfzEmotesEnabled;
        AnimatedEmotesEnabled = record.AnimatedEmotesEnabled;

        prompterContentController.ApiReady += OnPrompterApiReady;
    }

    /// <summary>
    /// Runs on the dispatcher queue. Ranges are synced before values are pushed, so the sliders
    /// take the renderer's limits before their values are sent.
    /// </summary>
    private void OnPrompterApiReady(object? sender, EventArgs eventArgs) =>
        _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            await SyncRanges();
            await PushValuesToRenderer();
        }, Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);

    private async Task SyncRanges()
    {
        // A range is applied only when the renderer returns one with a value. Otherwise the slider
        // keeps whatever range it already had.
        if (await _prompterContentController.GetRange(PrompterChatCommand.HorizontalPaddingPercent) is { HasValue: true } horizontalPaddingPercentRange)
        {
            HorizontalMarginPercent.ApplyRange(horizontalPaddingPercentRange.Value);
        }

        if (await _prompterContentController.GetRange(PrompterChatCommand.VerticalPaddingPercent) is { HasValue: true } verticalPaddingPercentRange)
        {
            VerticalMarginPercent.ApplyRange(verticalPaddingPercentRange.Value);
        }

        if (await _prompterContentController.GetRange(PrompterChatCommand.BackgroundAlphaPercent) is { HasValue: true } backgroundAlphaPercentRange)
        {
            // The range is stored and then passed through ApplyOpacityRange, which ignores it
            // while preview mode is active.
            _rendererOpacityRange = backgroundAlphaPercentRange.Value;
            ApplyOpacityRange();
        }

        if (await _prompterContentController.GetRange(PrompterChatCommand.LineSpacingPercent) is { HasValue: true } lineSpacingPercentRange)
        {
            LineSpacingPercent.ApplyRange(lineSpacingPercentRange.Value);
        }

        if (await _prompterContentController.GetRange(PrompterChatCommand.MessageSpacingPercent) is { HasValue: true } messageSpacingPercentRange)
        {
            MessageSpacingPercent.ApplyRange(messageSpacingPercentRange.Value);
        }
    }

    /// <summary>
    /// Sends every current setting one by one, each awaited in turn. Font family goes as the
    /// lower-cased enum name and colors as hex strings. ShowDemo is pushed here but is not part of
    /// the saved record, so it starts false on each construction.
    /// </summary>
    private async Task PushValuesToRenderer()
    {
        await _prompterContentController.SetValue(PrompterChatCommand.FontSizePt, FontSize);
        await _prompterContentController.SetValue(PrompterChatCommand.BackgroundAlphaPercent, Opacity.Value);
        await _prompterContentController.SetValue(PrompterChatCommand.ForegroundColor, ForegroundColor.ToHexString());
        await _prompterContentController.SetValue(PrompterChatCommand.BackgroundColor, BackgroundColor.ToHexString());
        await _prompterContentController.SetValue(PrompterChatCommand.FontFamily, FontFamily.Value.ToString().ToLower());
        await _prompterContentController.SetValue(PrompterChatCommand.LineSpacingPercent, LineSpacingPercent.Value);
        await _prompterContentController.SetValue(PrompterChatCommand.MessageSpacingPercent, MessageSpacingPercent.Value);
        await _prompterContentController.SetValue(PrompterChatCommand.HorizontalPaddingPercent, HorizontalMarginPercent.Value);
        await _prompterContentController.SetValue(PrompterChatCommand.VerticalPaddingPercent, VerticalMarginPercent.Value);
        await _prompterContentController.SetValue(PrompterChatCommand.TimestampsVisible, ShowTimestamps);
        await _prompterContentController.SetValue(PrompterChatCommand.PlatformBadgesVisible, ShowPlatformBadges);
        await _prompterContentController.SetValue(PrompterChatCommand.AlternatingBackgroundsEnabled, ShowAlternatingBackground);
        await _prompterContentController.SetValue(PrompterChatCommand.MetricsOverlayVisible, ShowOverlay);
        await _prompterContentController.SetValue(PrompterChatCommand.DemoModeEnabled, ShowDemo);
        // The three third-party providers share one command and are told apart by the provider
        // argument.
        await _prompterContentController.SetValue(PrompterChatCommand.ThirdPartyEmoteProviderEnabled, PrompterThirdPartyEmoteProvider.Seventv, SevenTvEmotesEnabled);
        await _prompterContentController.SetValue(PrompterChatCommand.ThirdPartyEmoteProviderEnabled, PrompterThirdPartyEmoteProvider.Bttv, BttvEmotesEnabled);
        await _prompterContentController.SetValue(PrompterChatCommand.ThirdPartyEmoteProviderEnabled, PrompterThirdPartyEmoteProvider.Ffz, FfzEmotesEnabled);
        await _prompterContentController.SetValue(PrompterChatCommand.AnimatedEmotesEnabled, AnimatedEmotesEnabled);
    }

    private void SaveAppearance()
    {
        // The record is built inside the debounced action, so it captures the property values when
        // the action runs, not when SaveAppearance was called.
        _debouncer.Debounce(_debounceKey, () =>
        {
            // Arguments are positional and must match the ChatAppearanceRecord constructor order.
            // The two opacity slots swap by mode: in preview mode the live slider value is the
            // preview opacity and the normal one comes from _backgroundAlphaPercent. In normal
            // mode it is the reverse.
            _settings.Set(Settings.ChatAppearance.WithScope(_deviceScopeKey), new(
                FontSize,
                _isPreviewMode
                    ? _backgroundAlphaPercent
                    : Opacity.Value,
                ForegroundColor,
                BackgroundColor,
                FontFamily.Value,
                LineSpacingPercent.Value,
                MessageSpacingPercent.Value,
                HorizontalMarginPercent.Value,
                VerticalMarginPercent.Value,
                ShowTimestamps,
                ShowPlatformBadges,
                ShowAlternatingBackground,
                ShowOverlay,
                _isPreviewMode
                    ? Opacity.Value
                    : _backgroundAlphaPercentForPreview,
                SevenTvEmotesEnabled,
                BttvEmotesEnabled,
                FfzEmotesEnabled,
                AnimatedEmotesEnabled));
        });
    }

    /// <summary>
    /// Returns null when the mode does not change, otherwise the opacity now shown. Example: normal
    /// 60, preview 30, turning preview on stores 60 into _backgroundAlphaPercent, sets the slider
    /// to the clamped 30 (30 if it lies inside the preview range), pushes it and saves normal 60
    /// and preview 30.
    /// </summary>
    internal int? SetPreviewMode(bool isPreviewActive)
    {
        if (_isPreviewMode == isPreviewActive)
        {
            return null;
        }

        // Before switching, the slider's current value is written back to the field of the mode
        // being left, so edits made in that mode are kept.
        if (_isPreviewMode)
        {
            _backgroundAlphaPercentForPreview = Opacity.Value;
        }
        else
        {
            _backgroundAlphaPercent = Opacity.Value;
        }

        _isPreviewMode = isPreviewActive;
        int target = isPreviewActive
            ? GlobalDefinitions.PreviewOpacityDefinitions.Clamp(_backgroundAlphaPercentForPreview)
            : _backgroundAlphaPercent;

        // The range is applied before the value so the target is set against the bounds of the
        // mode being entered, not the old ones. The flag keeps OnOpacityChanged from saving and
        // pushing during the switch.
        using (var __ = new BoolScope(ref _ignoreChanges))
        {
            ApplyOpacityRange();
            Opacity.Value = target;
        }

        // The renderer push is queued explicitly here because the change handler was suppressed
        // above.
        _dispatcherQueueWrapper.EnqueueAsync(
            async () => await _prompterContentController.SetValue(PrompterChatCommand.BackgroundAlphaPercent, target),
            Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
        SaveAppearance();
        return target;
    }

    /// <summary>
    /// Preview mode uses the fixed bounds from PreviewOpacityDefinitions. Normal mode uses the
    /// renderer's range once known, and falls back to 0–100 before that.
    /// </summary>
    private void ApplyOpacityRange()
    {
        if (_isPreviewMode)
        {
            Opacity.Minimum = GlobalDefinitions.PreviewOpacityDefinitions.Minimum;
            Opacity.Maximum = GlobalDefinitions.PreviewOpacityDefinitions.Maximum;
            Opacity.Step = 1;
            return;
        }

        if (_rendererOpacityRange is { } range)
        {
            Opacity.ApplyRange(range);
        }
        else
        {
            Opacity.Minimum = 0;
            Opacity.Maximum = 100;
            Opacity.Step = 1;
        }
    }

    /// <summary>
    /// These partial methods are the hooks that the CommunityToolkit source generator calls after
    /// each observable property changes. Each maps its property to the matching renderer command
    /// and value format.
    /// </summary>
    partial void OnFontFamilyChanged(EnumViewModel<PrompterFontFamily> value) => OnPrompterValueChanged(PrompterChatCommand.FontFamily, value.Value.ToString().ToLower());
    partial void OnFontSizeChanged(int value) => OnPrompterValueChanged(PrompterChatCommand.FontSizePt, value);
    partial void OnForegroundColorChanged(global::Windows.UI.Color value) => OnPrompterValueChanged(PrompterChatCommand.ForegroundColor, value.ToHexString());
    partial void OnBackgroundColorChanged(global::Windows.UI.Color value) => OnPrompterValueChanged(PrompterChatCommand.BackgroundColor, value.ToHexString());
    partial void OnShowTimestampsChanged(bool value) => OnPrompterValueChanged(PrompterChatCommand.TimestampsVisible, value);
    partial void OnShowPlatformBadgesChanged(bool value) => OnPrompterValueChanged(PrompterChatCommand.PlatformBadgesVisible, value);
    partial void OnShowAlternatingBackgroundChanged(bool value) => OnPrompterValueChanged(PrompterChatCommand.AlternatingBackgroundsEnabled, value);
    partial void OnShowOverlayChanged(bool value) => OnPrompterValueChanged(PrompterChatCommand.MetricsOverlayVisible, value);
    partial void OnShowDemoChanged(bool value) => OnPrompterValueChanged(PrompterChatCommand.DemoModeEnabled, value);
    partial void OnSevenTvEmotesEnabledChanged(bool value) => OnEmoteProviderEnabledChanged(PrompterThirdPartyEmoteProvider.Seventv, value);
    partial void OnBttvEmotesEnabledChanged(bool value) => OnEmoteProviderEnabledChanged(PrompterThirdPartyEmoteProvider.Bttv, value);
    partial void OnFfzEmotesEnabledChanged(bool value) => OnEmoteProviderEnabledChanged(PrompterThirdPartyEmoteProvider.Ffz, value);
    partial void OnAnimatedEmotesEnabledChanged(bool value) => OnPrompterValueChanged(PrompterChatCommand.AnimatedEmotesEnabled, value);

    /// <summary>
    /// These are the callbacks passed to the RangeValue sliders in the constructor, routed through
    /// the same save-and-push path as the observable properties.
    /// </summary>
    private void OnOpacityChanged(int value) => OnPrompterValueChanged(PrompterChatCommand.BackgroundAlphaPercent, value);
    private void OnLineSpacingPercentChanged(int value) => OnPrompterValueChanged(PrompterChatCommand.LineSpacingPercent, value);
    private void OnMessageSpacingPercentChanged(int value) => OnPrompterValueChanged(PrompterChatCommand.MessageSpacingPercent, value);
    private void OnHorizontalMarginPercentChanged(int value) => OnPrompterValueChanged(PrompterChatCommand.HorizontalPaddingPercent, value);
    private void OnVerticalMarginPercentChanged(int value) => OnPrompterValueChanged(PrompterChatCommand.VerticalPaddingPercent, value);

    /// <summary>
    /// The single-value path: one debounced save, then one renderer command queued on the
    /// dispatcher.
    /// </summary>
    private void OnPrompterValueChanged<T>(PrompterChatCommand command, T value)
    {
        if (_ignoreChanges)
        {
            return;
        }

        SaveAppearance();

        _dispatcherQueueWrapper.EnqueueAsync(
            async () => await _prompterContentController.SetValue(command, value),
            Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
    }

    /// <summary>
    /// Same as OnPrompterValueChanged, but it uses the three-argument SetValue that also carries
    /// the emote provider.
    /// </summary>
    private void OnEmoteProviderEnabledChanged(PrompterThirdPartyEmoteProvider provider, bool enabled)
    {
        if (_ignoreChanges)
        {
            return;
        }

        SaveAppearance();

        _dispatcherQueueWrapper.EnqueueAsync(
            async () => await _prompterContentController.SetValue(
                PrompterChatCommand.ThirdPartyEmoteProviderEnabled,
                provider,
                enabled),
            Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
    }

    /// <summary>
    /// Each restore command sets defaults with handlers suppressed, then does one save and queues
    /// one full PushValuesToRenderer instead of a push per property. The full push also resends
    /// settings from the other sections.
    /// </summary>
    [RelayCommand]
    private void RestoreTextDefaults()
    {
        using (var __ = new BoolScope(ref _ignoreChanges))
        {
            ForegroundColor = ChatAppearanceRecord.Default.ForegroundColor;
            FontFamily = new EnumViewModel<PrompterFontFamily>(PrompterFontFamily.Default);
            FontSize = ChatAppearanceRecord.Default.FontSize;

            // If the default size is missing from the list, it is inserted after every smaller
            // entry, which keeps the list ascending. For example, {12, 14, 16} with 13 inserts at
            // position 1.
            if (!FontSizes.Contains(FontSize))
            {
                int position = FontSizes.Count(s => s < FontSize);
                FontSizes.Insert(position, FontSize);
            }
        }

        SaveAppearance();
        _dispatcherQueueWrapper.EnqueueAsync(PushValuesToRenderer, Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
    }

    [RelayCommand]
    private void RestoreBackgroundDefaults()
    {
        using (var __ = new BoolScope(ref _ignoreChanges))
        {
            BackgroundColor = ChatAppearanceRecord.Default.BackgroundColor;
            // The slider is set to the default regardless of mode. SaveAppearance then decides
            // which stored opacity slot receives it from _isPreviewMode.
            Opacity.Value = ChatAppearanceRecord.Default.BackgroundAlphaPercent;
        }

        SaveAppearance();
        _dispatcherQueueWrapper.EnqueueAsync(PushValuesToRenderer, Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
    }

    [RelayCommand]
    private void RestoreSpacingDefaults()
    {
        using (var __ = new BoolScope(ref _ignoreChanges))
        {
            MessageSpacingPercent.Value = ChatAppearanceRecord.Default.MessageSpacingPercent;
            LineSpacingPercent.Value = ChatAppearanceRecord.Default.LineSpacingPercent;
        }

        SaveAppearance();
        _dispatcherQueueWrapper.EnqueueAsync(PushValuesToRenderer, Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
    }

    [RelayCommand]
    private void RestoreMarginDefaults()
    {
        using (var __ = new BoolScope(ref _ignoreChanges))
        {
            HorizontalMarginPercent.Value = ChatAppearanceRecord.Default.HorizontalMarginPercent;
            VerticalMarginPercent.Value = ChatAppearanceRecord.Default.VerticalMarginPercent;
        }

        SaveAppearance();
        _dispatcherQueueWrapper.EnqueueAsync(PushValuesToRenderer, Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
    }

    [RelayCommand]
    private void RestoreFeatureDefaults()
    {
        using (var __ = new BoolScope(ref _ignoreChanges))
        {
            ShowTimestamps = ChatAppearanceRecord.Default.ShowTimestamps;
            ShowPlatformBadges = ChatAppearanceRecord.Default.ShowPlatformBadges;
            ShowAlternatingBackground = ChatAppearanceRecord.Default.ShowAlternatingBackgrounds;
            ShowOverlay = ChatAppearanceRecord.Default.ShowOverlay;
            // ShowDemo has no default in the record and is reset to false directly.
            ShowDemo = false;
        }

        SaveAppearance();
        _dispatcherQueueWrapper.EnqueueAsync(PushValuesToRenderer, Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
    }

    [RelayCommand]
    private void RestoreEmoteDefaults()
    {
        using (var __ = new BoolScope(ref _ignoreChanges))
        {
            SevenTvEmotesEnabled = ChatAppearanceRecord.Default.SevenTvEmotesEnabled;
            BttvEmotesEnabled = ChatAppearanceRecord.Default.BttvEmotesEnabled;
            FfzEmotesEnabled = ChatAppearanceRecord.Default.FfzEmotesEnabled;
            AnimatedEmotesEnabled = ChatAppearanceRecord.Default.AnimatedEmotesEnabled;
        }

        SaveAppearance();
        _dispatcherQueueWrapper.EnqueueAsync(PushValuesToRenderer, Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
    }

    /// <summary>
    /// The final save runs before the debouncer is disposed. Removing the ApiReady handler stops
    /// the controller's event from holding a reference to this view model.
    /// </summary>
    public void Dispose()
    {
        SaveAppearance();
        _debouncer.Dispose();
        _prompterContentController.ApiReady -= OnPrompterApiReady;
    }
}
