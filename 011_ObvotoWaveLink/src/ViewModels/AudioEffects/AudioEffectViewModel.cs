/*
 * Represents one effect in an audio input's plugin chain, linking a UI checkbox and an editable
 * name to the plugin host. IsEnabled is the inverse of the engine's bypass state: local changes
 * call SetPluginBypassState, while bypass events from the host are filtered by ConfigId, queued on
 * the dispatcher and applied under a guard flag so they are not sent back. Renames persist through
 * the audio input model, and both renames and enable changes raise EffectStateChanged. Dispose
 * unsubscribes from the host event.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Windows.Graphics;

namespace Obvoto.WaveLink.ViewModels.AudioEffects;

[WinRT.GeneratedBindableCustomProperty]
[SuppressMessage("Maintainability", "CA1515:Consider making public types internal")]
public partial class AudioEffectViewModel : ObservableObject, IDisposable
{
    private readonly IAudioInputModel _audioInputModel;
    private readonly IAudioPluginHostService _audioPluginHost;
    private readonly IAudioEffectClipboardService _clipboard;
    private readonly ObvotoDeviceViewModel _obvotoDeviceViewModel;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILogger<AudioEffectViewModel> _log;

    [ObservableProperty] private bool _isEnabled;
    [ObservableProperty, NotifyPropertyChangedFor(nameof(DisplayName))] private string? _customName;

    /// <summary>
    /// True while <see cref="OnPluginBypassStateChanged"/> is pushing an external (UI-initiated)
    /// bypass change into <see cref="IsEnabled"/>. Suppresses the echo back to <c>SetPluginBypassState</c>.
    /// </summary>
    private bool _isApplyingRemoteBypassState;

    public event EventHandler? EffectStateChanged;

    public ObvotoDeviceViewModel ObvotoDeviceViewModel => _obvotoDeviceViewModel;

    public string Name { get; }
    public string DisplayName => CustomName ?? Name;
    public string ConfigId { get; }

    public AudioEffectViewModel(
        EWLWFilterConfiguration audioPlugin,
        IAudioInputModel audioInputModel,
        IAudioPluginHostService audioPluginHost,
        IAudioEffectClipboardService clipboard,
        ObvotoDeviceViewModel obvotoDeviceViewModel,
        IDispatcherQueueWrapper dispatcher,
        ILogger<AudioEffectViewModel> log)
    {
        _audioInputModel = audioInputModel;
        _audioPluginHost = audioPluginHost;
        _clipboard = clipboard;
        _obvotoDeviceViewModel = obvotoDeviceViewModel;
        _dispatcher = dispatcher;
        _log = log;

        Name = audioPlugin.GetDisplayName();
        ConfigId = audioPlugin.GetFilterConfigID();
        // Set through the field so construction neither pushes a bypass change to the host nor
        // raises EffectStateChanged.
        _isEnabled = !audioPlugin.GetBypassState();
        CustomName = audioInputModel.GetPluginCustomName(audioPlugin.GetFilterConfigID());

        // Every effect view model subscribes to this one host event, so each receives all bypass
        // updates and filters them by ConfigId in the handler.
        _audioPluginHost.PluginBypassStateChanged += OnPluginBypassStateChanged;
    }

    [RelayCommand]
    private void Settings(PointInt32 mainWindowCenterDpiScaled)
    {
        _audioPluginHost.OpenPluginWindow(_audioInputModel, ConfigId, mainWindowCenterDpiScaled);
    }

    public void CommitRename(string? newName)
    {
        // Empty string or the original default name means "clear override".
        string? trimmed = newName?.Trim();
        // Example: with Name "Reverb", an input of "  Reverb " trims to "Reverb", matches Name and
        // becomes null, which clears the override.
        if (string.IsNullOrWhiteSpace(trimmed) || trimmed == Name)
        {
            trimmed = null;
        }

        // Nothing changed, so neither the model nor EffectStateChanged is touched.
        if (trimmed == CustomName)
        {
            return;
        }

        CustomName = trimmed;
        _audioInputModel.SetPluginCustomName(ConfigId, trimmed);
        EffectStateChanged?.Invoke(this, EventArgs.Empty);
    }

    [RelayCommand]
    private void CopyEffect()
    {
        PluginExportData? data = _audioPluginHost.ExportPlugin(_audioInputModel, ConfigId);
        if (data is null) { return; }
        // Clipboard uses the currently-rendered name; if the user renamed since the last
        // save, that value lives as CustomName rather than in the persisted record.
        if (CustomName is not null)
        {
            // The with-expression builds a copy, leaving the export object returned by the host as
            // it was.
            data = data with { CustomName = CustomName };
        }
        _clipboard.Copy([data]);
    }

    private void OnPluginBypassStateChanged(object? sender, PluginBypassStateUpdate e)
    {
        // Updates for other effects are ignored.
        if (e.FilterConfigId != ConfigId) { return; }

        // Engine bypass is "on"; UI checkbox is the reverse.
        bool shouldBeEnabled = !e.BypassState;
        _dispatcher.TryEnqueue(() =>
        {
            // Returning early when already in sync skips setting the guard; the generated setter
            // would not raise a change for an equal value anyway.
            if (IsEnabled == shouldBeEnabled) { return; }
            _isApplyingRemoteBypassState = true;
            try
            {
                IsEnabled = shouldBeEnabled;
            }
            finally
            {
                _isApplyingRemoteBypassState = false;
            }
        });
    }

    partial void OnIsEnabledChanged(bool value)
    {
        // Host-driven updates skip the write-back, but EffectStateChanged still fires for them.
        if (!_isApplyingRemoteBypassState)
        {
            _audioPluginHost.SetPluginBypassState(_audioInputModel, ConfigId, !value);
        }
        EffectStateChanged?.Invoke(this, EventArgs.Empty);
    }

    public void Dispose()
    {
        _audioPluginHost.PluginBypassStateChanged -= OnPluginBypassStateChanged;
    }
}
