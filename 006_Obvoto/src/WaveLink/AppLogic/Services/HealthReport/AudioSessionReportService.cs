/*
 * Builds a point-in-time picture of audio state as plain records. The picture covers inputs with
 * level, mute and presence, mixes with per-input routing, routed and unrouted applications, and
 * observed sessions. CreateReport reads three injected sources: the mixer, app routing and the
 * sessions observer. Each Collect method flattens live objects into records, turning enums into
 * their name strings. SaveReportAsync serialises that report to a timestamped JSON file, while
 * HealthReportService calls CreateReport directly and embeds the JSON in its archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.HealthReport;

/// <summary>
/// Session state is stored as the enum's name so the JSON shows a readable value rather than a
/// number.
/// </summary>
public record RoutedAppReport(
    string DisplayName,
    string? ProcessName,
    string? Aumid,
    string SessionState);

public record UnroutedAppReport(
    string DisplayName,
    string? ProcessName,
    string? Aumid,
    string SessionState);

/// <summary>
/// Unlike the app reports, this keeps the process ID and the device endpoint's ID and friendly
/// name, tying each session to a device.
/// </summary>
public record ObservedSessionReport(
    string DisplayName,
    string? ProcessName,
    uint ProcessId,
    string DeviceId,
    string DeviceFriendlyName);

public class AudioSessionReportService
{
    /// <summary>
    /// Null properties are dropped from the output, e.g. AudioSessions on non-virtual inputs or a
    /// null Aumid.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new()
    {
        WriteIndented = true,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    private readonly IAudioMixer _mixer;
    private readonly IAudioAppRouting _appRouting;
    private readonly IAudioSessionsObserverService _sessionsObserver;
    private readonly ILogger<AudioSessionReportService> _logger;

    public AudioSessionReportService(
        IAudioMixer mixer,
        IAudioAppRouting appRouting,
        IAudioSessionsObserverService sessionsObserver,
        ILogger<AudioSessionReportService> logger)
    {
        _mixer = mixer;
        _appRouting = appRouting;
        _sessionsObserver = sessionsObserver;
        _logger = logger;
    }

    /// <summary>
    /// Each section reads live state when its Collect call runs, one after another, so the sections
    /// are not one atomic snapshot. CapturedAtUtc is read after all of them.
    /// </summary>
    public AudioSessionReport CreateReport()
    {
        var inputs = CollectInputs();
        var mixes = CollectMixes();
        var routedApps = CollectRoutedApps();
        var unroutedApps = CollectUnroutedApps();
        var observedSessions = CollectObservedSessions();

        return new AudioSessionReport(
            CapturedAtUtc: DateTime.UtcNow,
            Inputs: inputs,
            Mixes: mixes,
            RoutedApps: routedApps,
            UnroutedApps: unroutedApps,
            ObservedSessions: observedSessions);
    }

    public async Task SaveReportAsync(string outputDirectory)
    {
        var report = CreateReport();
        var json = JsonSerializer.Serialize(report, JsonOptions);

        // Creates missing parent folders and does nothing if the folder already exists.
        Directory.CreateDirectory(outputDirectory);

        // A second UtcNow read, so the name can differ slightly from CapturedAtUtc. Two saves in
        // the same second get the same name and the later write replaces the earlier file.
        var fileName = $"AudioSessionReport_{DateTime.UtcNow:yyyyMMdd_HHmmss}.json";
        var filePath = Path.Combine(outputDirectory, fileName);

        await File.WriteAllTextAsync(filePath, json);
    }

    private List<AudioInputReport> CollectInputs()
    {
        var inputs = new List<AudioInputReport>();

        foreach (var input in _mixer.Inputs)
        {
            // Stays null for non-virtual inputs, so the property is omitted from the JSON. A
            // virtual input with no sessions gets an empty list, written as [].
            List<AudioSessionAppReport>? audioSessions = null;

            if (input is IVirtualAudioInputModel virtualInput)
            {
                audioSessions = virtualInput.AudioSessions
                    .Select(app => new AudioSessionAppReport(
                        DisplayName: app.AppInfo.DisplayName,
                        ProcessName: app.AppInfo.ProcessName,
                        Aumid: app.AppInfo.Aumid,
                        ExecutablePath: app.AppInfo.ExecutablePath,
                        SessionState: app.State.ToString()))
                    .ToList();
            }

            inputs.Add(new AudioInputReport(
                Id: input.InputId.Id,
                Name: input.Name,
                FriendlyName: input.FriendlyName,
                DeviceId: input.DeviceId,
                DeviceType: input.AudioDeviceType.ToString(),
                Volume: input.Volume,
                IsMuted: input.IsMuted,
                IsPresent: input.IsPresent,
                AudioSessions: audioSessions));
        }

        return inputs;
    }

    private List<AudioMixReport> CollectMixes()
    {
        var mixes = new List<AudioMixReport>();

        foreach (var mix in _mixer.Mixes)
        {
            // Scans every input-mix pair and keeps those whose mix ID matches, so a mix with no
            // pairs gets an empty Routing list.
            var routing = _mixer.InputMixes
                .Where(im => im.AudioMixId == mix.AudioMixId)
                .Select(im => new InputMixRoutingReport(
                    InputId: im.AudioInputId.Id,
                    InputName: im.AudioInputModel.Name,
                    Volume: im.Volume,
                    IsMuted: im.IsMuted,
                    IsActive: im.IsActive))
                .ToList();

            mixes.Add(new AudioMixReport(
                Id: mix.AudioMixId.Id,
                Name: mix.Name,
                Routing: routing));
        }

        return mixes;
    }

    private List<RoutedAppReport> CollectRoutedApps()
    {
        var apps = _appRouting.GetAllRoutedApplications();
        return apps.Select(app => new RoutedAppReport(
            DisplayName: app.AppInfo.DisplayName,
            ProcessName: app.AppInfo.ProcessName,
            Aumid: app.AppInfo.Aumid,
            SessionState: app.State.ToString())).ToList();
    }

    private List<UnroutedAppReport> CollectUnroutedApps()
    {
        // Same mapping as CollectRoutedApps; only the source call differs.
        var apps = _appRouting.GetAllUnroutedApplications();
        return apps.Select(app => new UnroutedAppReport(
            DisplayName: app.AppInfo.DisplayName,
            ProcessName: app.AppInfo.ProcessName,
            Aumid: app.AppInfo.Aumid,
            SessionState: app.State.ToString())).ToList();
    }

    private List<ObservedSessionReport> CollectObservedSessions()
    {
        return _sessionsObserver.Sessions.Select(session => new ObservedSessionReport(
            DisplayName: session.AppInfo.DisplayName,
            ProcessName: session.AppInfo.ProcessName,
            ProcessId: session.ProcessId,
            DeviceId: session.Device.EndpointId,
            DeviceFriendlyName: session.Device.FriendlyName)).ToList();
    }
}
