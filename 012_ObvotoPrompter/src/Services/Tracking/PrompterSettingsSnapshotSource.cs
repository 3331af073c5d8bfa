/*
 * Builds the Prompter part of the usage summary. It waits a bounded time for the script library
 * and counts its finished scripts, lists the chat platforms the user is signed into, and names the
 * appearance settings that differ from their defaults. Prompter scopes come from both registered
 * devices and saved prompter records. Each setting name is reported at most once, in snake_case.
 */
using System.Text.Json;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Datatypes.Records;
using Obvoto.Prompter.Services.Chat;
using Obvoto.Prompter.Services.Devices;
using Obvoto.Prompter.Services.ScriptManagement;

namespace Obvoto.Prompter.Services.Tracking;

/// <summary>
/// Provides the Prompter-specific snapshot data used by the shared usage summary aggregation.
/// </summary>
internal sealed class PrompterSettingsSnapshotSource : IPrompterSettingsSnapshotSource
{
    /// <summary>
    /// How long the usage summary waits for the local script library to initialize before skipping the script-count field.
    /// </summary>
    internal static readonly TimeSpan ScriptLibraryTimeout = TimeSpan.FromMinutes(2);

    private readonly IPrompterScriptLibraryService _scriptLibrary;
    private readonly IChatService _chatService;
    private readonly IPrompterDeviceRegistry _deviceRegistry;
    private readonly ISettingsService _settings;
    private readonly TimeProvider _timeProvider;

    /// <summary>
    /// Initializes a new <see cref="PrompterSettingsSnapshotSource"/> instance.
    /// </summary>
    /// <param name="scriptLibrary">The script library that owns local script-count information.</param>
    /// <param name="chatService">The chat service that owns provider authentication state.</param>
    /// <param name="deviceRegistry">The device registry that owns configured prompter information.</param>
    /// <param name="settings">The settings service used for appearance comparison.</param>
    /// <param name="timeProvider">The time provider used for the script library timeout.</param>
    public PrompterSettingsSnapshotSource(
        IPrompterScriptLibraryService scriptLibrary,
        IChatService chatService,
        IPrompterDeviceRegistry deviceRegistry,
        ISettingsService settings,
        TimeProvider timeProvider)
    {
        _scriptLibrary = scriptLibrary;
        _chatService = chatService;
        _deviceRegistry = deviceRegistry;
        _settings = settings;
        _timeProvider = timeProvider;
    }

    /// <inheritdoc/>
    public async Task<PrompterSettingsSnapshot> GetSnapshotAsync()
    {
        // When the library did not initialize within the timeout the count is null rather than
        // zero, so the summary leaves the field out instead of reporting an empty library; drafts
        // and scripts whose status is not Ok are not counted.
        var scriptLibraryLoaded = await WaitForScriptLibraryAsync();
        var scriptCount = scriptLibraryLoaded
            ? _scriptLibrary.Scripts.Count(script => !script.IsDraft && script.Status == ScriptFileStatus.Ok)
            : (int?)null;
        // Walks every ChatPlatform enum value and keeps the signed-in ones, so the list follows
        // the enum's declaration order and is empty when no provider is signed in.
        var authenticatedChatProviders = Enum.GetValues<ChatPlatform>()
            .Where(_chatService.IsSignedIntoProvider)
            .Select(platform => platform.ToTrackingChatProvider())
            .ToList();

        return new PrompterSettingsSnapshot(
            scriptCount,
            authenticatedChatProviders,
            GetChangedAppearanceSettings());
    }

    /// <summary>
    /// Subscribes before reading IsInitialized so an Initialized event raised between the check and
    /// the subscription cannot be missed. Returns true if the library was already initialized or
    /// becomes so within ScriptLibraryTimeout, and false on timeout. The handler is removed in
    /// every case.
    /// </summary>
    private async Task<bool> WaitForScriptLibraryAsync()
    {
        var initialized = new TaskCompletionSource();

        void OnInitialized(object? sender, EventArgs e)
        {
            // TrySetResult keeps a repeated Initialized event from throwing on the already
            // completed source.
            initialized.TrySetResult();
        }

        _scriptLibrary.Initialized += OnInitialized;
        try
        {
            if (!_scriptLibrary.IsInitialized)
            {
                // Passing the injected TimeProvider makes the two-minute timeout follow that
                // clock, so a fake time provider can drive it; on expiry WaitAsync throws the
                // TimeoutException handled below.
                await initialized.Task.WaitAsync(ScriptLibraryTimeout, _timeProvider);
            }

            return true;
        }
        catch (TimeoutException)
        {
            return false;
        }
        finally
        {
            _scriptLibrary.Initialized -= OnInitialized;
        }
    }

    private List<string> GetChangedAppearanceSettings()
    {
        // Devices contribute their serial number as the scope id and saved records their Id.
        // Entries with a null or empty id are dropped. DistinctBy keeps the first entry for an id,
        // so a device wins over a record with the same id. For example, device A plus records A
        // and B gives scopes A (with the device's type and model) and B.
        var scopes = _deviceRegistry.Devices
            .Select(device => (
                Id: device.SerialNumber,
                device.PrompterDisplay.Type,
                device.PrompterDisplay.Model))
            .Concat(_settings.Get(Settings.Prompters)
                .Select(record => (
                    Id: record.Id,
                    record.Type,
                    record.Model)))
            .Where(prompter => !string.IsNullOrEmpty(prompter.Id))
            .DistinctBy(prompter => prompter.Id)
            .ToList();
        var changed = new List<string>();

        // Appearance values are user-facing presentation settings.
        ContributeChange(
            prompter => Settings.ScriptAppearanceFor(prompter.Id, prompter.Type, prompter.Model),
            scopes,
            ref changed);
        ContributeChange(Settings.ChatAppearance, scopes, ref changed);
        // Normalizing maps a stored null to ChatControlsRecord.Default on both sides, so a null
        // value is not reported as differing from the default.
        ContributeChange(
            Settings.ChatControls,
            scopes,
            ref changed,
            normalize: record => record ?? ChatControlsRecord.Default);
        ContributeChange(Settings.Scrolling.ScrollingMode, scopes, ref changed);
        ContributeChange(Settings.Scrolling.ScrollSpeed, scopes, ref changed);
        ContributeChange(Settings.Scrolling.ScrollSpeedPercent, scopes, ref changed);
        ContributeChange(Settings.Scrolling.Sensitivity, scopes, ref changed);
        ContributeChange(Settings.Scrolling.ReadingLinePosition, scopes, ref changed);
        ContributeChange(Settings.Scrolling.ShowCountdown, scopes, ref changed);
        ContributeChange(Settings.Scrolling.CountdownDuration, scopes, ref changed);
        ContributeChange(Settings.Scrolling.LoopScript, scopes, ref changed);
        ContributeChange(Settings.Scrolling.HighlightCenter, scopes, ref changed);
        ContributeChange(Settings.Scrolling.Dimming, scopes, ref changed);
        ContributeChange(Settings.Scrolling.WheelScrollMode, scopes, ref changed);
        ContributeChange(Settings.Overlays.Overlay, scopes, ref changed);
        ContributeChange(Settings.CameraCrosshair, scopes, ref changed);

        return changed;
    }

    /// <summary>
    /// Adapts a ScopedSetting by scoping it to the prompter id alone; type and model are used only
    /// by the script appearance lambda above.
    /// </summary>
    private void ContributeChange<T>(
        ScopedSetting<T> scopedSetting,
        List<(string Id, PrompterType Type, PROMPTER_DEVICE_TYPE? Model)> scopes,
        ref List<string> changed,
        Func<T, T>? normalize = null)
    {
        ContributeChange(prompter => scopedSetting.WithScope(prompter.Id), scopes, ref changed, normalize);
    }

    private void ContributeChange<T>(
        Func<(string Id, PrompterType Type, PROMPTER_DEVICE_TYPE? Model), Setting<T>> settingFor,
        List<(string Id, PrompterType Type, PROMPTER_DEVICE_TYPE? Model)> scopes,
        ref List<string> changed,
        Func<T, T>? normalize = null)
    {
        // With no normalizer given, values are compared as they are.
        normalize ??= value => value;
        foreach (var scope in scopes)
        {
            var setting = settingFor(scope);
            // Compares stored and default values through T's default equality comparer after
            // normalizing both.
            if (!EqualityComparer<T>.Default.Equals(normalize(_settings.Get(setting)), normalize(setting.DefaultValue)))
            {
                // SnakeCaseLower turns a name such as ScrollSpeed into scroll_speed.
                changed.Add(JsonNamingPolicy.SnakeCaseLower.ConvertName(setting.Name));
                // Stops at the first scope that differs, so a setting changed on several prompters
                // is still listed once; with no scopes nothing is added.
                return;
            }
        }
    }
}
