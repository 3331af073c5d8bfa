/*
 * Holds one audio app's identity, session state and optional WaveCast link as an observable model
 * for UI binding. Changes go through SetProperty or the generated State setter, so listeners are
 * notified. OnStateChanged keeps WasEverActive set once the session has been active.
 * ToAudioAppSetting flattens the current values into a settings object for storage.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Settings;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.Models;

public sealed partial class AudioAppModel : ObservableObject
{
    private AppInfo _appInfo;
    private WaveCastAppBinding? _waveCastBinding;

    /// <summary>
    /// The toolkit generates a public State property from this field, and its setter calls
    /// OnStateChanged below.
    /// </summary>
    [ObservableProperty]
    private AudioSessionState _state;

    public AppInfo AppInfo
    {
        get => _appInfo;
        private set => SetProperty(ref _appInfo, value);
    }

    public WaveCastAppBinding? WaveCastBinding
    {
        get => _waveCastBinding;
        private set => SetProperty(ref _waveCastBinding, value);
    }

    public bool IsWaveCastSession => WaveCastBinding is not null;

    /// <summary>
    /// This is a plain property with no change notification; it is set at construction and is only
    /// ever moved to true.
    /// </summary>
    public bool WasEverActive { get; private set; }

    public AudioAppModel(AppInfo appInfo, AudioSessionState state, WaveCastAppBinding? waveCastBinding = null)
    {
        _appInfo = appInfo;
        _state = state;
        _waveCastBinding = waveCastBinding;
        WasEverActive = state.IsActive();
    }

    public void UpdateWaveCastMixName(string mixName)
    {
        if (WaveCastBinding is null || AppInfo.DisplayName == mixName)
        {
            return;
        }

        AppInfo = AppInfo with { DisplayName = mixName };
    }

    public void UpdateWaveCastMixIcon(Guid sourceMixIconId)
    {
        // An empty icon id is ignored, so it never replaces a known one, and models without a
        // binding are left alone.
        if (WaveCastBinding is not { } binding || sourceMixIconId == Guid.Empty)
        {
            return;
        }

        WaveCastBinding = binding with { SourceMixIconId = sourceMixIconId };
    }

    /// <summary>
    /// For a model without a binding, the three WaveCast fields are stored as null.
    /// </summary>
    public AudioAppSettings ToAudioAppSetting() => new()
    {
        DisplayName = AppInfo.DisplayName,
        PackageInstallPath = AppInfo.ExecutablePath,
        ProcessName = AppInfo.ProcessName,
        Aumid = AppInfo.Aumid,
        FallbackIcon = AppInfo.FallbackDisplayIcon,
        InstallationLocation = AppInfo.InstallLocation,
        WaveCastSourceComputerName = WaveCastBinding?.SourceComputerName,
        WaveCastSourceRemoteMixId = WaveCastBinding?.SourceRemoteMixId,
        WaveCastSourceMixIconId = WaveCastBinding?.SourceMixIconId
    };

    partial void OnStateChanged(AudioSessionState value)
    {
        if (value.IsActive())
        {
            WasEverActive = true;
        }
    }
}
