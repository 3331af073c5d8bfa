/*
 * Feeds usage telemetry into a native event-tracking library and routes that library's own log
 * text into the app's logger. The constructor gathers a persistent user id, machine and OS
 * details, theme and release channel. It registers the log callbacks and a persistence callback,
 * then builds one tracker from a file-logger sink and a data-master sink. Public event methods
 * turn mixer state or device models into tracking data through EventDataFactory and extension
 * helpers, and pass it to the single guarded TrackEvent path. Dispose stops and releases the
 * tracker and the factory, and only the first call does so.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Analytics;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.SystemInfo;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Settings;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.EventTracking;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.EventTracker.Utility;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Services.StreamDeck;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;
using ReleaseChannel = Obvoto.EventTracking.ReleaseChannel;

namespace Obvoto.WaveLink.AppLogic.Services.EventTracker;

internal sealed class EventTrackerService : IEventTrackerService, IDisposable
{
    /// <summary>
    /// Static because the static log callbacks below read it. Each constructed instance overwrites
    /// it, and until one is built, messages go to the null logger.
    /// </summary>
    private static ILogger<EventTrackerService> _logger = Microsoft.Extensions.Logging.Abstractions.NullLogger<EventTrackerService>.Instance;

    private readonly EventTrackerInterface _eventTrackerInterface;
    private readonly IApplicationConfiguration _generalAppConfig;
    private readonly ISettingsService _settingsService;
    private readonly IDeviceSupportService _deviceSupportService;
    private readonly IAnalytics _analytics;
    private readonly TimeProvider _timeProvider;
    /// <summary>
    /// Maps a device's serial key, or its hardware id, to a Sentry device index. Comparison ignores
    /// case, so "ABC" and "abc" share one index.
    /// </summary>
    private readonly ConcurrentDictionary<string, int> _sentryDeviceIndices = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Held in a field so the delegate wrapped for the data-master sink stays referenced for as
    /// long as the service lives.
    /// </summary>
    private readonly SWIGTYPE_p_f_p_q_const__char__void.EVENTTRACKER_FILELOG_CALLBACK_CHAR _persistDelegate;
    /// <summary>
    /// Last index handed out. It starts at 0, so Interlocked.Increment gives the first device index
    /// 1.
    /// </summary>
    private int _nextSentryDeviceIndex;
    private bool _disposed;

    public EventTrackerService(ILogger<EventTrackerService> loggerForTracking, IApplicationConfiguration appConfig,
        ILogger<EventTrackerService> log, ISettingsService settingsService,
        IDeviceSupportService deviceSupportService, IAnalytics analytics, TimeProvider timeProvider)
    {
        _logger = loggerForTracking;
        _generalAppConfig = appConfig;
        _settingsService = settingsService;
        _deviceSupportService = deviceSupportService;
        _analytics = analytics;
        _timeProvider = timeProvider;
        // A stored id wins. If the setting is blank, the current Windows account SID is used, and
        // if there is none, a new GUID.
        var userIdString = settingsService.Get<string>(AppLogicSettings.UserId);
        if (string.IsNullOrWhiteSpace(userIdString))
        {
            userIdString =
                WindowsIdentity.GetCurrent().User?.Value ??
                // According to microsoft this can actually happen, even though SID should be the most reliable identifier
                // https://learn.microsoft.com/en-us/windows/win32/api/winnt/ns-winnt-token_user
                Guid.NewGuid().ToString();
            // Persisted so later runs report the same user id instead of generating a new GUID.
            settingsService.Set(AppLogicSettings.UserId, userIdString);
        }

        SWIGTYPE_p_f_p_q_const__char__void infoLogCallback =
            SWIGTYPE_p_f_p_q_const__char__void.CreateCallback(EventLoggerInfoCallback);

        SWIGTYPE_p_f_p_q_const__char__void debugLogCallback =
            SWIGTYPE_p_f_p_q_const__char__void.CreateCallback(EventLoggerDebugCallback);

        SWIGTYPE_p_f_p_q_const__char__void warningLogCallback =
            SWIGTYPE_p_f_p_q_const__char__void.CreateCallback(EventLoggerWarningCallback);

        SWIGTYPE_p_f_p_q_const__char__void errorLogCallback =
            SWIGTYPE_p_f_p_q_const__char__void.CreateCallback(EventLoggerErrorCallback);

        // Sends library messages to the matching static methods, which log them at error, warning,
        // info or debug level with an "Event Tracking:" prefix.
        EventTrackerFactory.SetAllLogCallbacks(errorLogCallback, warningLogCallback, infoLogCallback, debugLogCallback);

        // The file-logger sink writes through the info callback, so its output reaches the app log
        // at information level.
        var fileLoggerSink = EventTrackerFactory.CreateFileLoggerSinkConfiguration(infoLogCallback);
        settingsService.Get<bool>(CommonSettings.ForceReportingAsDevVersion);
        var colorTheme = GetColorTheme(settingsService.Get<ThemePreference>(CommonUiSettings.Theme));
        var releaseChannel = GetReleaseChannel(appConfig.BuildReleaseChannel);
        var sysInfo = SystemInfo.SystemDescription.Value;
        // The IETF tag uses an underscore here, for example "en-US" becomes "en_US".
        var cultureInfo = CultureInfo.CurrentUICulture.IetfLanguageTag.Replace('-', '_');
        var region = RegionInfo.CurrentRegion.TwoLetterISORegionName;
        var machineId = Common.GetUniqueMachineID();
        // Screen height and width come from the first monitor and fall back to 0 when none is
        // listed. Memory is reduced to MiB, for example 17179869184 bytes / 1024 / 1024 = 16384.
        var machineInfo = new EET_MachineInfo(
            sysInfo.Name,
            machineId,
            sysInfo.MainboardManufacturer,
            sysInfo.Monitors.FirstOrDefault()?.Height ?? 0,
            sysInfo.Monitors.FirstOrDefault()?.Width ?? 0,
            sysInfo.ProcessorArchitecture,
            sysInfo.ProcessorCores,
            cultureInfo,
            region,
            sysInfo.Monitors.Count,
            sysInfo.GraphicsDevices.FirstOrDefault()?.GraphicsName ?? null,
            sysInfo.ProcessorName,
            (int)(sysInfo.TotalPhysicalMemoryBytes / 1024 / 1024),
            sysInfo.PCSystemType,
            TimeZoneInfo.Local.StandardName
        );
        var osInfo = GetOsInfo(sysInfo);

        // Called with JSON from the data-master sink. The JSON is stored in settings and read back
        // as initialCache on the next construction.
        _persistDelegate = jsonData => {
            settingsService.Set(AppLogicSettings.DataMasterEventPersistence, jsonData);
        };

        var initialCache = settingsService.Get<string>(AppLogicSettings.DataMasterEventPersistence);

        var persistCallback = SWIGTYPE_p_f_p_q_const__char__void.CreateCallback(_persistDelegate);
        // The version goes in as "Major.Minor.Build" with Revision passed separately, so
        // 3.1.2.4567 yields "3.1.2" and 4567. The user id fills both id arguments.
        var dataMasterSink = EventTrackerFactory.CreateDataMasterSinkConfigurationWaveLink3(
           _generalAppConfig.ExeVersion.ToString(fieldCount: 3),
           _generalAppConfig.ExeVersion.Revision,
           machineInfo,
           osInfo,
           releaseChannel,
           colorTheme,
           userIdString.ToString(),
           userIdString.ToString(),
           persistCallback,
           initialCache
       );

        var sinkConfigurationVector = new SinkConfigurationVector
        {
           fileLoggerSink,
           dataMasterSink
        };
        // One tracker serves both sinks, so every TrackEvent call reaches the file logger and the
        // data master.
        _eventTrackerInterface = EventTrackerFactory.CreateTrackerInstance(sinkConfigurationVector);

        EventDataFactory = new EventDataFactory();
    }

    public EventDataFactory EventDataFactory { get; private set; }

    private static EET_OsInfo GetOsInfo(SystemDescription sd)
    {
        try
        {
            // The "Microsoft Windows " prefix and the brackets are split away. For example,
            // "Microsoft Windows 11 Pro [10.0.22631]" gives ["11 Pro", "10.0.22631"], which yields
            // Major 10, Minor 0 and Build 22631.
            var split = sd.OS.Split(new[] { "Microsoft Windows ", " [", "]" }, StringSplitOptions.RemoveEmptyEntries);
            var os = split[0];
            var version = new Version(split[1]);
            return new EET_OsInfo("Windows", sd.OS, os, version.Major, version.Minor, version.Build);
        }
        catch // we just don't want to throw exeption if anything unexpected happens here
        {
        }
        // Reached when the string has fewer than two parts or the version does not parse. The full
        // OS string is still reported, with an empty name and zeroed version.
        return new EET_OsInfo("Windows", sd.OS, string.Empty, 0, 0, 0);
    }

    private static void EventLoggerInfoCallback(string eventLogString)
    {
        _logger.LogInformation("Event Tracking: {eventLogString}", eventLogString);
    }

    private static void EventLoggerWarningCallback(string eventLogString)
    {
        _logger.LogWarning("Event Tracking: {eventLogString}", eventLogString);
    }

    private static void EventLoggerErrorCallback(string eventLogString)
    {
        _logger.LogError("Event Tracking: {eventLogString}", eventLogString);
    }

    private static void EventLoggerDebugCallback(string eventLogString)
    {
        _logger.LogDebug("Event Tracking: {eventLogString}", eventLogString);
    }

    public void Dispose()
    {
        // Sets the flag and returns its old value, so a repeated or concurrent second call returns
        // at once.
        if (Interlocked.CompareExchange(ref _disposed, value: true, comparand: false))
        {
            return;
        }

        // Tracking is stopped before the tracker is disposed, and the factory is released last.
        _eventTrackerInterface.StopEventTracking();
        _eventTrackerInterface.Dispose();
        EventDataFactory.Dispose();
    }

    private void TrackEvent(TrackingData trackingData)
    {
        try
        {
            // Failures are logged and swallowed, so telemetry errors never reach the public event
            // methods.
            _eventTrackerInterface.TrackEvent(trackingData);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to track event");
        }
    }

    /// <summary>
    /// Any theme value not listed maps to ColorTheme.Invalid rather than throwing.
    /// </summary>
    private static ColorTheme GetColorTheme(ThemePreference theme)
    {
        return theme switch
        {
            ThemePreference.SameAsSystem => ColorTheme.System,
            ThemePreference.Dark => ColorTheme.Dark,
            ThemePreference.Light => ColorTheme.Light,
            _ => ColorTheme.Invalid
        };
    }

    /// <summary>
    /// Maps the app's release channel enum onto the tracking library's enum, and any unlisted value
    /// becomes Invalid.
    /// </summary>
    private static ReleaseChannel GetReleaseChannel(BaseClasses.Core.Settings.ReleaseChannel releaseChannel)
    {
        return releaseChannel switch
        {
            BaseClasses.Core.Settings.ReleaseChannel.Stable => ReleaseChannel.Stable,
            BaseClasses.Core.Settings.ReleaseChannel.Beta => ReleaseChannel.Beta,
            BaseClasses.Core.Settings.ReleaseChannel.Alpha => ReleaseChannel.Alpha,
            _ => ReleaseChannel.Invalid
        };
    }

    public void WaveLinkSnapshotEvent(IAudioMixer audioMixer)
    {
        var trackingData = EventDataFactory.WaveLinkSnapshot(CreateWaveLinkSnapShot(audioMixer));
        TrackEvent(trackingData);
    }

    private WaveLinkSnapshotInfo CreateWaveLinkSnapShot(IAudioMixer audioMixer)
    {
        // The user's saved input and mix order decides the index each input and mix is given in
        // the snapshot.
        var sortedInputList = _settingsService.Get<IList<string>>(AppLogicSettings.SortedInputList);
        var sortedMixList = _settingsService.Get<IList<string>>(AppLogicSettings.SortedMixList);

        var numberedMixes = audioMixer.Mixes.CreateIndexOfMixes(sortedMixList);

        // Presentation fake inputs are filtered from both inputs and input mixes, so counts,
        // channels and routings describe real devices only.
        var realInputs = audioMixer.Inputs
           .Where(input => input is not IPresentationFakeDeviceInput)
           .ToList();

        var inputMixes = audioMixer.InputMixes
           .Where(inputMix => inputMix.AudioInputModel is not IPresentationFakeDeviceInput)
           .ToList();

        var numberedInput = realInputs.CreateIndexOfInputs(sortedInputList);
        // Hardware and virtual inputs are indexed separately against the same saved order.
        var hardwareInputs = realInputs.OfType<IHardwareAudioInputModel>().CreateIndexOfInputs(sortedInputList);
        var virtualInputs = realInputs.OfType<IVirtualAudioInputModel>().CreateIndexOfInputs(sortedInputList);

        var timeSinceAppStartup = _timeProvider.GetUtcNow() - _analytics.AppStartupTime;
        // Convert.ToInt32 rounds to the nearest value and sends halves to the even one, so 90.5 s
        // becomes 90 and 91.5 s becomes 92.
        var analyticsTimeInSeconds = Convert.ToInt32(timeSinceAppStartup.TotalSeconds);

        // These LINQ queries are deferred and only run when the loops below copy them into
        // vectors.
        var channels = numberedInput.Select(input => input.CreateWaveLinkSnapShotChannelData(inputMixes));
        var appChannels = virtualInputs.SelectMany(EventTrackerUtils.ToWaveLinkSnapshotChannelAppData);
        var effects = numberedInput.SelectMany(EventTrackerUtils.CreateWaveLinkSnapshotChannelEffectData);

        var mixes = numberedMixes.Select(mix => mix.CreateWaveLinkSnapshotMixesData(inputMixes));
        var mixOutputs = numberedMixes.SelectMany(EventTrackerUtils.CreateWaveLinkSnapshotMixOutputData);
        // Each routing is built against the numbered inputs and mixes, so it refers to the same
        // indices as the channel and mix entries.
        var routings = inputMixes.Select(routing => EventTrackerUtils.CreateWaveLinkSnapshotRoutingData(routing, numberedInput, numberedMixes));

        var markeplaceData = EventTrackerUtils.CreateWaveLinkSnapShotMarketplaceData(_analytics.MarketplaceAnalytics);
        var streamDeckData = EventTrackerUtils.CreateWaveLinkSnapshotStreamDeckData(_analytics.StreamDeckAnalytics);
        var mainOutputData = EventTrackerUtils.CreateWaveLinkSnapshotMainOutputData(_analytics);

        var analyticsTime = analyticsTimeInSeconds;
        var inputCount = numberedInput.Count();
        var hardwareInputCount = hardwareInputs.Count();
        var virtualInputCount = virtualInputs.Count();
        var mixCount = numberedMixes.Count();
        // The snapshot constructor takes the library's vector types, so each sequence is copied
        // into its vector one item at a time.
        WaveLinkSnapshotChannelDataVector channelData = [];
        foreach (var channel in channels)
        {
           channelData.Add(channel);
        }
        WaveLinkSnapshotChannelAppDataVector appChannelData = [];
        foreach (var appChannel in appChannels)
        {
           appChannelData.Add(appChannel);
        }
        WaveLinkSnapshotMixesDataVector mixesData = [];
        foreach (var mixData in mixes)
        {
           mixesData.Add(mixData);
        }
        WaveLinkSnapshotMixOutputDataVector mixOutputData = [];
        foreach (var mixOutput in mixOutputs)
        {
           mixOutputData.Add(mixOutput);
        }
        WaveLinkSnapshotChannelMixRoutingDataVector routingData = [];
        foreach (var routing in routings)
        {
           routingData.Add(routing);
        }
        var marketplaceData = markeplaceData;
        var streamDeckDataTracking = streamDeckData;
        WaveLinkSnapshotChannelEffectDataVector effectsData = [];
        foreach (var effect in effects)
        {
           effectsData.Add(effect);
        }

        return new WaveLinkSnapshotInfo(analyticsTime, inputCount, hardwareInputCount, virtualInputCount, mixCount, channelData, appChannelData, mixesData, mixOutputData, routingData, marketplaceData, streamDeckDataTracking, effectsData, mainOutputData);
    }

    public void DeviceInitializedEvent(IObvotoHardwareAudioInputModel input)
    {
        // The Sentry context is updated before the event is built, so it is seeded even when no
        // event is tracked.
        UpdateSentryDeviceContext(input);
        var trackingData = input.CreateWaveLinkDeviceInitializedEvent(_analytics, _deviceSupportService);

        // The factory may yield null for a device, in which case nothing is sent.
        if (trackingData == null)
        {
           return;
        }

        TrackEvent(trackingData);
    }

    /// <summary>
    /// Seeds Sentry's device context with the model name and firmware version of the
    /// connected device, using a stable index per serial key (or hardware id).
    /// No-ops for devices whose AudioDeviceModel is unknown.
    /// </summary>
    private void UpdateSentryDeviceContext(IObvotoHardwareAudioInputModel input)
    {
        var model = input.HardwareDevice.AudioDeviceModel;
        if (model == null)
        {
           return;
        }
        // A blank or whitespace serial key falls back to the hardware id.
        var key = string.IsNullOrWhiteSpace(model.SerialKey) ? model.HardwareId : model.SerialKey;
        // GetOrAdd keeps the first index assigned to a key, so a device that reconnects reuses its
        // slot instead of taking a new one.
        var deviceIndex = _sentryDeviceIndices.GetOrAdd(key, _ => Interlocked.Increment(ref _nextSentryDeviceIndex));
        var firmwareVersion = _deviceSupportService.GetFirmwareVersionOfDevice(input.InputId.Id).ToString();
        SentryHelper.UpdateDeviceContext(deviceIndex, model.FriendlyName, firmwareVersion);
    }

    public void DeviceInitializedEvent(IMMAudioDeviceModel device)
    {
        // Unlike the hardware overload, this path neither updates the Sentry context nor checks
        // for null before tracking.
        var trackingData = device.CreateWaveLinkDeviceInitializedEvent(_analytics);
        TrackEvent(trackingData);
    }
}
