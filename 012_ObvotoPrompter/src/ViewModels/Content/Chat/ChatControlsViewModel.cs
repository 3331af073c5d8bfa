/*
 * Keeps the chat panel's display and emote toggles in sync across per-device settings, the bound
 * UI and the prompter renderer. The constructor loads the stored record (falling back to the
 * legacy key, then to defaults) with change handling suppressed, then subscribes to ApiReady.
 * After that, each toggle change schedules a debounced save of the whole record and enqueues one
 * renderer command for that value. Renderer readiness and the two restore commands push every
 * value instead. Dispose requests a final save and unsubscribes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Rendering;
using Obvoto.Studio.Common.Ui;
using System;
using System.Threading.Tasks;
using DispatcherQueueWrapper = Obvoto.BaseClasses.WinUI.Wrappers.IDispatcherQueueWrapper;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

/// <summary>
///     View model backing the Details and Emotes controls disclosures.
///     Settings persist per device scope and push to the renderer via prompter commands.
/// </summary>
public sealed partial class ChatControlsViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Every save goes through this single key, so all toggles share one pending write rather than
    /// one per property.
    /// </summary>
    private const string _debounceKey = "Save";

    private readonly PrompterContentController _prompterContentController;
    private readonly DispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly ISettingsService _settings;
    private readonly string _deviceScopeKey;
    private readonly IDebouncer _debouncer;
    private readonly string _appVersion;
    /// <summary>
    /// True while values are loaded or restored in bulk; the per-value handlers return early when
    /// it is set, so bulk assignments neither save nor send a command per field.
    /// </summary>
    private bool _ignoreChanges;

    /// <summary>Disclosure state for the Details section.</summary>
    public ExpandableSectionState DetailsSection { get; }

    /// <summary>Disclosure state for the Emotes section.</summary>
    public ExpandableSectionState EmotesSection { get; }

    [ObservableProperty]
    public partial bool ShowTimestamps { get; set; }

    [ObservableProperty]
    public partial bool ShowPlatformBadges { get; set; }

    [ObservableProperty]
    public partial bool ShowAlternatingBackground { get; set; }

    [ObservableProperty]
    public partial bool ShowOverlay { get; set; }

    [ObservableProperty]
    public partial bool ShowGifs { get; set; } = true;

    /// <summary>
    /// Not part of ChatControlsRecord, so it is never loaded or saved: it starts false each time
    /// the view model is built, and the Details restore resets it to false.
    /// </summary>
    [ObservableProperty]
    public partial bool ShowDemo { get; set; }

    [ObservableProperty]
    public partial bool SevenTvEmotesEnabled { get; set; }

    [ObservableProperty]
    public partial bool BttvEmotesEnabled { get; set; }

    [ObservableProperty]
    public partial bool FfzEmotesEnabled { get; set; }

    [ObservableProperty]
    public partial bool AnimatedEmotesEnabled { get; set; } = true;

    /// <summary>
    ///     Creates a new instance of the <see cref="ChatControlsViewModel"/> class.
    /// </summary>
    public ChatControlsViewModel(PrompterContentController prompterContentController, DispatcherQueueWrapper dispatcherQueueWrapper, ISettingsService settings, string deviceScopeKey, IDebouncerFactory debouncerFactory, string appVersion)
    {
        _prompterContentController = prompterContentController;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _settings = settings;
        _deviceScopeKey = deviceScopeKey;
        // The 500 ms window applies only to settings writes; renderer commands go out on every
        // change.
        _debouncer = debouncerFactory.Create(TimeSpan.FromMilliseconds(500));
        _appVersion = appVersion;

        // Both sections are open by default and store their open state under their own names in
        // the same device scope.
        DetailsSection = new ExpandableSectionState(settings, deviceScopeKey, "ChatControls.Details", defaultExpanded: true);
        EmotesSection = new ExpandableSectionState(settings, deviceScopeKey, "ChatControls.Emotes", defaultExpanded: true);

        // Loading assigns every property, which would otherwise fire each change handler, saving
        // and queuing a renderer command per field before the renderer has signalled readiness.
        using (new BoolScope(ref _ignoreChanges))
        {
            ChatControlsRecord record = settings.Get<ChatControlsRecord>(Configuration.Settings.ChatControls.WithScope(deviceScopeKey));
            if (record is null)
            {
                // Fall back to the legacy record, then to the defaults, and store it under the current key.
                record = settings.Get<ChatControlsRecord>(Configuration.Settings.LegacyChatControls.WithScope(deviceScopeKey))
                    ?? ChatControlsRecord.Default;
                // Writing the resolved record here lets the next construction find it under the
                // current key and skip the fallback. The legacy entry is left as it is.
                settings.Set(Configuration.Settings.ChatControls.WithScope(deviceScopeKey), record);
            }

            // ShowDemo is not read because the record carries no demo flag.
            ShowTimestamps = record.ShowTimestamps;
            ShowPlatformBadges = record.ShowPlatformBadges;
            ShowAlternatingBackground = record.ShowAlternatingBackgrounds;
            ShowOverlay = record.ShowOverlay;
            ShowGifs = record.ShowGifs;
            SevenTvEmotesEnabled = record.SevenTvEmotesEnabled;
            BttvEmotesEnabled = record.BttvEmotesEnabled;
            FfzEmotesEnabled = record.FfzEmotesEnabled;
            AnimatedEmotesEnabled = record.AnimatedEmotesEnabled;
        }

        // Subscribed last, once the properties hold their loaded values, so a readiness push sends
        // those values.
        prompterContentController.ApiReady += OnPrompterApiReady;
    }

    private void OnPrompterApiReady(object sender, EventArgs eventArgs)
    {
        // The app version goes first, then every toggle, so a renderer that has just become ready
        // receives the full state in one pass.
        _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterChatCommand.AppVersion, _appVersion);
            await PushValuesToRenderer();
        });
    }

    /// <summary>
    /// Each value is sent as its own awaited command in a fixed order. The three third-party
    /// providers share one command and differ only by the provider argument.
    /// </summary>
    private async Task PushValuesToRenderer()
    {
        await _prompterContentController.SetValue(PrompterChatCommand.TimestampsVisible, ShowTimestamps);
        await _prompterContentController.SetValue(PrompterChatCommand.PlatformBadgesVisible, ShowPlatformBadges);
        await _prompterContentController.SetValue(PrompterChatCommand.AlternatingBackgroundsEnabled, ShowAlternatingBackground);
        await _prompterContentController.SetValue(PrompterChatCommand.MetricsOverlayVisible, ShowOverlay);
        await _prompterContentController.SetValue(PrompterChatCommand.GifsEnabled, ShowGifs);
        await _prompterContentController.SetValue(PrompterChatCommand.DemoModeEnabled, ShowDemo);
        await _prompterContentController.SetValue(PrompterChatCommand.ThirdPartyEmoteProviderEnabled, PrompterThirdPartyEmoteProvider.Seventv, SevenTvEmotesEnabled);
        await _prompterContentController.SetValue(PrompterChatCommand.ThirdPartyEmoteProviderEnabled, PrompterThirdPartyEmoteProvider.Bttv, BttvEmotesEnabled);
        await _prompterContentController.SetValue(PrompterChatCommand.ThirdPartyEmoteProviderEnabled, PrompterThirdPartyEmoteProvider.Ffz, FfzEmotesEnabled);
        await _prompterContentController.SetValue(PrompterChatCommand.AnimatedEmotesEnabled, AnimatedEmotesEnabled);
    }

    /// <summary>
    ///     Persists the current toggles for this device.
    /// </summary>
    private void SaveControls()
    {
        // The closure reads the properties when it runs, not when SaveControls is called, so the
        // record it writes holds the values at that moment.
        _debouncer.Debounce(_debounceKey, () =>
        {
            // Arguments are positional, and ShowGifs comes last here even though loading reads it
            // by name, so this order must match the record's constructor.
            _settings.Set(
                Configuration.Settings.ChatControls.WithScope(_deviceScopeKey),
                new ChatControlsRecord(
                    ShowTimestamps,
                    ShowPlatformBadges,
                    ShowAlternatingBackground,
                    ShowOverlay,
                    SevenTvEmotesEnabled,
                    BttvEmotesEnabled,
                    FfzEmotesEnabled,
                    AnimatedEmotesEnabled,
                    ShowGifs));
        });
    }

    /// <summary>
    /// Generic, so one path covers every single-value command. The record is always saved whole,
    /// but only the changed command is sent.
    /// </summary>
    private void OnPrompterValueChanged<T>(PrompterChatCommand command, T value)
    {
        if (_ignoreChanges)
        {
            return;
        }

        SaveControls();
        _dispatcherQueueWrapper.EnqueueAsync(() => _prompterContentController.SetValue(command, value));
    }

    /// <summary>
    /// Emote providers need the provider argument alongside the flag, so they use this variant
    /// rather than OnPrompterValueChanged.
    /// </summary>
    private void OnEmoteProviderEnabledChanged(PrompterThirdPartyEmoteProvider provider, bool enabled)
    {
        if (_ignoreChanges)
        {
            return;
        }

        SaveControls();
        _dispatcherQueueWrapper.EnqueueAsync(() =>
            _prompterContentController.SetValue(PrompterChatCommand.ThirdPartyEmoteProviderEnabled, provider, enabled));
    }

    #region Restore Defaults

    [RelayCommand]
    private void RestoreDetailsDefaults()
    {
        // Example: if timestamps and overlay were both on, resetting them inside the scope avoids
        // two saves and two commands. Instead there is one save below and one full push.
        using (new BoolScope(ref _ignoreChanges))
        {
            ShowTimestamps = ChatControlsRecord.Default.ShowTimestamps;
            ShowPlatformBadges = ChatControlsRecord.Default.ShowPlatformBadges;
            ShowAlternatingBackground = ChatControlsRecord.Default.ShowAlternatingBackgrounds;
            ShowOverlay = ChatControlsRecord.Default.ShowOverlay;
            // Demo mode has no stored default, so it is simply turned off.
            ShowDemo = false;
        }

        SaveControls();
        _dispatcherQueueWrapper.EnqueueAsync(PushValuesToRenderer);
    }

    [RelayCommand]
    private void RestoreEmoteDefaults()
    {
        using (new BoolScope(ref _ignoreChanges))
        {
            SevenTvEmotesEnabled = ChatControlsRecord.Default.SevenTvEmotesEnabled;
            BttvEmotesEnabled = ChatControlsRecord.Default.BttvEmotesEnabled;
            FfzEmotesEnabled = ChatControlsRecord.Default.FfzEmotesEnabled;
            AnimatedEmotesEnabled = ChatControlsRecord.Default.AnimatedEmotesEnabled;
            // GIFs are reset by the Emotes restore, not by the Details one.
            ShowGifs = ChatControlsRecord.Default.ShowGifs;
        }

        SaveControls();
        // The full push also resends the Details values; these are unchanged, so only the emote
        // state differs in the renderer.
        _dispatcherQueueWrapper.EnqueueAsync(PushValuesToRenderer);
    }

    #endregion

    /// <summary>Persists the current toggles and stops listening for renderer readiness.</summary>
    public void Dispose()
    {
        // The save is requested before the debouncer is disposed, while it still accepts work.
        // Whether the pending write completes depends on the debouncer.
        SaveControls();
        _debouncer.Dispose();
        // Unsubscribing stops the controller from calling back into a disposed view model.
        _prompterContentController.ApiReady -= OnPrompterApiReady;
    }

    #region Partial Property Change Handlers

    /// <summary>
    /// The toolkit calls these handlers only when a setter changes the value, so assigning the same
    /// value triggers no save or command.
    /// </summary>
    partial void OnShowTimestampsChanged(bool value)
    {
        OnPrompterValueChanged(PrompterChatCommand.TimestampsVisible, value);
    }

    partial void OnShowPlatformBadgesChanged(bool value)
    {
        OnPrompterValueChanged(PrompterChatCommand.PlatformBadgesVisible, value);
    }

    partial void OnShowAlternatingBackgroundChanged(bool value)
    {
        OnPrompterValueChanged(PrompterChatCommand.AlternatingBackgroundsEnabled, value);
    }

    partial void OnShowOverlayChanged(bool value)
    {
        OnPrompterValueChanged(PrompterChatCommand.MetricsOverlayVisible, value);
    }

    partial void OnShowGifsChanged(bool value)
    {
        OnPrompterValueChanged(PrompterChatCommand.GifsEnabled, value);
    }

    partial void OnShowDemoChanged(bool value)
    {
        OnPrompterValueChanged(PrompterChatCommand.DemoModeEnabled, value);
    }

    partial void OnSevenTvEmotesEnabledChanged(bool value)
    {
        OnEmoteProviderEnabledChanged(PrompterThirdPartyEmoteProvider.Seventv, value);
    }

    partial void OnBttvEmotesEnabledChanged(bool value)
    {
        OnEmoteProviderEnabledChanged(PrompterThirdPartyEmoteProvider.Bttv, value);
    }

    partial void OnFfzEmotesEnabledChanged(bool value)
    {
        OnEmoteProviderEnabledChanged(PrompterThirdPartyEmoteProvider.Ffz, value);
    }

    /// <summary>
    /// Animated emotes are a plain command rather than a provider, so they take the single-value
    /// path.
    /// </summary>
    partial void OnAnimatedEmotesEnabledChanged(bool value)
    {
        OnPrompterValueChanged(PrompterChatCommand.AnimatedEmotesEnabled, value);
    }

    #endregion
}
