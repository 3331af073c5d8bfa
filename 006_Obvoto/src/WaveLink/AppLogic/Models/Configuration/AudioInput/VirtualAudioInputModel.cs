/*
 * Keeps the list of app sessions attached to a software input and exposes it read-only. Sessions
 * are deduplicated by AppInfo.Matches, and each successful add or removal raises
 * NotifyAudioInputModelUpdated. LoadAudioApps rebuilds sessions from stored settings, choosing for
 * each one a WaveCast binding, a package-resolved AUMID or the stored app data, and
 * GetAudioAppSettings turns the list back into settings.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;
using Windows.Management.Deployment;
using Windows.Win32;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using System.Linq;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

using DeviceSettings = Obvoto.WaveLink.AppLogic.Settings.DeviceSettings;

sealed internal class VirtualAudioInputModel : AudioInputModel, IVirtualAudioInputModel
{
    /// <summary>
    /// A read-only view over _audioSessions created once in the constructor, so it reflects every
    /// later add and removal.
    /// </summary>
    public ReadOnlyObservableCollection<AudioAppModel> AudioSessions { get; }
    private readonly ObservableCollection<AudioAppModel> _audioSessions = new();

    public VirtualAudioInputModel(WaveLinkDeviceId id,
        DeviceSettings outputDeviceSettings,
        IAudioDeviceManager audioDeviceManager,
        IAudioEngine audioEngine,
        IWaveDeviceIdDistribution waveDeviceIdDistribution,
        IPresentationMode presentationMode,
        ILogger<VirtualAudioInputModel> logger)
        : base(id,
            new AudioDeviceTypeDescriptor(AudioDeviceType.WaveSoftwareInputDevice),
            outputDeviceSettings,
            audioDeviceManager,
            audioEngine,
            waveDeviceIdDistribution,
            presentationMode,
            logger)
    {
        AudioSessions = new ReadOnlyObservableCollection<AudioAppModel>(_audioSessions);
    }

    public bool AddAudioSession(AudioAppModel session)
    {
        // A session whose AppInfo matches one already held is rejected with false, and no
        // notification is sent.
        if (_audioSessions.Any(obj => obj.AppInfo.Matches(session.AppInfo)))
        {
            return false;
        }

        _audioSessions.Add(session);
        NotifyAudioInputModelUpdated();
        return true;
    }

    public bool RemoveAudioSession(AudioAppModel session)
    {
        // Looks the session up by AppInfo match, so the stored instance is removed even when the
        // caller passes a different but matching object.
        var audioSessionToRemove = _audioSessions.FirstOrDefault(obj => obj.AppInfo.Matches(session.AppInfo));
        if (audioSessionToRemove is null)
        {
            return false;
        }

        var removed = _audioSessions.Remove(audioSessionToRemove);
        if (removed)
        {
            NotifyAudioInputModelUpdated();
        }
        return removed;
    }

    public void LoadAudioApps(IEnumerable<AudioAppSettings> audioAppConfigurations)
    {
        // A null sequence is treated as empty, and the loop still ends with one update
        // notification. Every session loaded here starts as AudioSessionStateExpired.
        foreach (var config in audioAppConfigurations ?? Enumerable.Empty<AudioAppSettings>())
        {
            // Both WaveCast fields must be non-empty to take this path. The app is then identified
            // only by its display name, and a missing mix icon id becomes Guid.Empty.
            if (!string.IsNullOrEmpty(config.WaveCastSourceComputerName) && !string.IsNullOrEmpty(config.WaveCastSourceRemoteMixId))
            {
                var waveCastAppInfo = AppInfo.FromDisplayName(config.DisplayName);
                var audioAppModel = new AudioAppModel(
                    waveCastAppInfo,
                    AudioSessionState.AudioSessionStateExpired,
                    new WaveCastAppBinding(config.WaveCastSourceComputerName!, config.WaveCastSourceRemoteMixId!, config.WaveCastSourceMixIconId ?? Guid.Empty));

                // A duplicate is dropped without notice here, since the result of AddAudioSession
                // is not checked.
                AddAudioSession(audioAppModel);
                continue;
            }

            AppInfo appInfo;

            // A package id that resolves to an AUMID takes precedence over the stored fields; if
            // it does not resolve, the code falls through to AppInfo.FromData.
            if (!string.IsNullOrEmpty(config.PackageId))
            {
                var resolvedAumid = FindFirstAumid(config.PackageId);
                if (resolvedAumid != null)
                {
                    appInfo = AppInfo.FromAumid(resolvedAumid);
                    var audioAppModel = new AudioAppModel(appInfo, AudioSessionState.AudioSessionStateExpired);
                    AddAudioSession(audioAppModel);
                    continue;
                }
            }

            appInfo = AppInfo.FromData(
                config.DisplayName,
                config.Aumid,
                config.PackageInstallPath,
                config.ProcessName,
                config.InstallationLocation,
                config.FallbackIcon
            );

            AddAudioSession(new AudioAppModel(appInfo, AudioSessionState.AudioSessionStateExpired));
        }
        
        // Sent even when nothing was added, on top of one notification per added session.
        NotifyAudioInputModelUpdated();
    }

    private string? FindFirstAumid(string packageFullName)
    {
        try
        {
            // If the string already verifies as an AUMID, it is returned unchanged; otherwise it
            // is looked up as a package full name.
            if (PInvoke.HRESULT_FROM_WIN32(PInvoke.VerifyApplicationUserModelId(packageFullName)).Succeeded)
            {
                return packageFullName;
            }
            
            var packageManager = new PackageManager();
            // A null user id asks for the current user's packages. The AUMID of the package's
            // first app list entry is returned, or null when there are no entries.
            var package = packageManager.FindPackageForUser(null, packageFullName);
            if (package == null)
            {
                return null;
            }

            var appListEntries = package.GetAppListEntries();
            var firstEntry = appListEntries.FirstOrDefault();
            return firstEntry?.AppUserModelId;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to find AUMID for package {PackageFullName}", packageFullName);
            return null;
        }
    }
    
    protected override IList<AudioAppSettings> GetAudioAppSettings()
    {
        // Builds a new list on each call, so callers get a snapshot they can change without
        // touching the sessions.
        var sessions = new List<AudioAppSettings>();
        sessions.AddRange(_audioSessions.Select(session => session.ToAudioAppSetting()));
        return sessions;
    }
}
