/*
 * Shows the audio plugin host's VST3 and VST2 folders, its default for auto-scaling plugin
 * windows, and the stored "inform on new plugins" setting for binding. The constructor copies the
 * current values into the backing fields. The generated change hooks then write each later edit
 * straight back, to the host service or to the settings service.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.Configuration;

namespace Obvoto.WaveLink.ViewModels.Settings;

[SuppressMessage("Roslynator", "RCS0056:A line is too long", Justification = "No need to care about CLI generated file")]
internal partial class AudioEffectsSettingsViewModel : ObservableObject
{
    private readonly IAudioPluginHostService _audioPluginHost;
    private readonly ISettingsService _settingsService;
    public ILauncherWrapper LauncherWrapper { get; }
    /// <summary>
    /// Read once in the constructor and never refreshed, so later changes on the host do not show
    /// here.
    /// </summary>
    public string VST3Path { get; }
    [ObservableProperty]
    private string _vst2Path;
    [ObservableProperty]
    private bool _autoScalePluginWindows;
    [ObservableProperty]
    private bool _informOnNewPlugins;

    public AudioEffectsSettingsViewModel(IAudioPluginHostService audioPluginHost, ISettingsService settingsService,
        ILauncherWrapper launcherWrapper)
    {
        _audioPluginHost = audioPluginHost;
        _settingsService = settingsService;
        LauncherWrapper = launcherWrapper;
        // Assigning the backing fields rather than the generated properties keeps the change hooks
        // from firing while the initial values are loaded.
        VST3Path = _audioPluginHost.Vst3Path;
        _vst2Path = _audioPluginHost.Vst2Path;
        _autoScalePluginWindows = _audioPluginHost.AutoScalePluginWindowDefault;
        _informOnNewPlugins = _settingsService.Get<bool>(WaveLinkSettings.InformOnNewPlugins);
    }

    /// <summary>
    /// The generated setter calls this only when the new value differs from the old one, and the
    /// host gets the value at once.
    /// </summary>
    partial void OnVst2PathChanged(string value)
    {
        _audioPluginHost.Vst2Path = value;
    }

    partial void OnAutoScalePluginWindowsChanged(bool value)
    {
        _audioPluginHost.AutoScalePluginWindowDefault = value;
    }

    partial void OnInformOnNewPluginsChanged(bool value)
    {
        _settingsService.Set<bool>(WaveLinkSettings.InformOnNewPlugins, value);
    }
}
