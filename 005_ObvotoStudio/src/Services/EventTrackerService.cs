/*
 * Reports application usage events to a native event tracker. It also builds the machine, OS,
 * device and recording descriptions that go into those events. The constructor reads or creates a
 * persistent user id and routes the native library's log output to the static loggers. It then
 * builds two sinks, a file-logging sink and a second sink carrying machine and OS details plus
 * pending events loaded from DataMasterEventStore, and creates the tracker from both. TrackEvent
 * and Dispose share a lock and an integer lifecycle state, so no event reaches the native tracker
 * after disposal has begun. Most public static helpers copy app-side models into tracker
 * structures and map app enums to tracker enums, often through fallback "Invalid" values.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.SystemInfo;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.EventTracking;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Windows.System.UserProfile;
using ReleaseChannel = Obvoto.EventTracking.ReleaseChannel;

namespace Obvoto.Studio.Services;

/// <summary>
/// Handles Event Tracking
/// </summary>
internal class EventTrackerService : IEventTrackerService, IDisposable
{
    /// <summary>
    /// Created last in the constructor and disposed in Dispose(bool) after the native tracker
    /// interface has been released.
    /// </summary>
    public EventDataFactory EventDataFactory { get; private set; }
    /// <summary>
    /// Static, so the static callbacks handed to the native library can reach it. Each constructed
    /// instance replaces it, and until the first construction it is a NullLogger that drops every
    /// message.
    /// </summary>
    private static ILogger<EventTrackerService> _loggerForTracker = NullLogger<EventTrackerService>.Instance;
    /// <summary>
    /// Shared by instance code and by all static helpers and callbacks. Like the logger above, it
    /// discards output until a constructor assigns it.
    /// </summary>
    private static ILogger<EventTrackerService> _log = NullLogger<EventTrackerService>.Instance;

    /// <summary>
    /// Assigned from the event store's Store method before CreateDataMasterSink runs, because that
    /// method wraps this field into the persist callback. If the assignment moved below the sink
    /// creation, the field would still be null when it is wrapped.
    /// </summary>
    private readonly SWIGTYPE_p_f_p_q_const__char__void.EVENTTRACKER_FILELOG_CALLBACK_CHAR _persistDelegate;
    private readonly EventTrackerInterface _eventTrackerInterface;
    private readonly IApplicationConfiguration _appConfig;
    private readonly ISettingsService _settingsService;
    private readonly DataMasterEventStore _eventStore;
    /// <summary>
    /// Serializes TrackEvent against the shutdown sequence in Dispose(bool), so a call that is
    /// already inside the lock finishes before tracking stops.
    /// </summary>
    private readonly Lock _eventTrackerLock = new();
    /// <summary>
    /// Upper bound that Dispose(bool) waits for the event store to write pending events.
    /// </summary>
    private static readonly TimeSpan PendingEventsFlushTimeout = TimeSpan.FromSeconds(2);
    /// <summary>
    /// Holds one of the three LifecycleState constants below. It only moves forward: Running (0),
    /// then Disposing (1), then Disposed (2).
    /// </summary>
    private int _lifecycleState;
    private const int LifecycleStateRunning = 0;
    private const int LifecycleStateDisposing = 1;
    private const int LifecycleStateDisposed = 2;
    private bool _disposedValue;

    /// <summary>
    /// The sequence runs as follows: ensure a user id exists, install the native log callbacks,
    /// then build the file sink and the second sink, and finally create the tracker from both.
    /// </summary>
    public EventTrackerService(ILogger<EventTrackerService> loggerForTracking, IApplicationConfiguration appConfig, ILogger<EventTrackerService> log, ISettingsService settingsService, DataMasterEventStore eventStore)
    {
        _loggerForTracker = loggerForTracking;
        _appConfig = appConfig;
        _settingsService = settingsService;
        _eventStore = eventStore;
        _log = log;

        // The stored id is reused across runs. On first use or when blank, the current Windows
        // account's security identifier is taken, with a new GUID as fallback if that is null. The
        // chosen value is saved so later runs report the same id.
        var userId = settingsService.Get<string>(Settings.UserId);
        if (string.IsNullOrWhiteSpace(userId))
        {
            userId = System.Security.Principal.WindowsIdentity.GetCurrent().User?.Value ?? Guid.NewGuid().ToString();
            settingsService.Set(Settings.UserId, userId);
        }

        var infoCallback = SWIGTYPE_p_f_p_q_const__char__void.CreateCallback(EventLoggerInfoCallback);
        var debugCallback = SWIGTYPE_p_f_p_q_const__char__void.CreateCallback(EventLoggerDebugCallback);
        var warningCallback = SWIGTYPE_p_f_p_q_const__char__void.CreateCallback(EventLoggerWarningCallback);
        var errorCallback = SWIGTYPE_p_f_p_q_const__char__void.CreateCallback(EventLoggerErrorCallback);
        // The factory takes the callbacks in the order error, warning, info, debug, which differs
        // from the order they are created above.
        EventTrackerFactory.SetAllLogCallbacks(errorCallback, warningCallback, infoCallback, debugCallback);

        _persistDelegate = eventStore.Store;
        var loggerCallback = SWIGTYPE_p_f_p_q_const__char__void.CreateCallback(EventLoggerCallback);
        // This sink's text output is passed to EventLoggerCallback, which writes it through the
        // tracking logger rather than the general log.
        var fileLoggerSinkConfiguration = EventTrackerFactory.CreateFileLoggerSinkConfiguration(loggerCallback);

        var alsoPretendDevVersion = settingsService.Get<bool>(Settings.ForceReportingAsDevVersion);

        var colorTheme = GetColorTheme(settingsService.Get<ThemePreference>(Settings.Theme));
        var releaseChannel = GetReleaseChannel(appConfig.BuildReleaseChannel);
        // The file sink is added first, then the second sink. The tracker instance is created from
        // this vector.
        var sinkConfigurationVector = new SinkConfigurationVector();
        sinkConfigurationVector.Add(fileLoggerSinkConfiguration);
        var dataMasterSinkConfiguration = CreateDataMasterSink(appConfig, settingsService, userId, colorTheme, releaseChannel);
        sinkConfigurationVector.Add(dataMasterSinkConfiguration);
        _eventTrackerInterface = EventTrackerFactory.CreateTrackerInstance(sinkConfigurationVector);
        EventDataFactory = new EventDataFactory();
    }

    /// <summary>
    /// Gathers machine and OS details, loads events previously written to the event store, and
    /// passes both to the factory together with a callback that calls the store's Store method.
    /// </summary>
    private SinkConfiguration CreateDataMasterSink(IApplicationConfiguration appConfig, ISettingsService settingsService, string userId, ColorTheme theme, ReleaseChannel releaseChannel)
    {
        var sd = SystemInfo.SystemDescription.Value;
        // IETF tags are converted to underscore form, e.g. "en-US" becomes "en_US".
        var locale = CultureInfo.CurrentUICulture.IetfLanguageTag.Replace('-', '_');
        var mpCountryCode = RegionInfo.CurrentRegion.TwoLetterISORegionName;
        var machineInfo = BuildMachineInfo(sd, Obvoto.BaseClasses.Core.Common.GetUniqueMachineID(), locale, mpCountryCode, GetSystemLanguage(), GetHomeRegion(), TimeZoneInfo.Local.StandardName);
        var osInfo = GetOsInfo(sd);

        // The loaded pending events are handed to the sink along with the persist callback that
        // writes them back to the same store.
        var pendingEventsSerialized = _eventStore.Load();
        var persistDelegate = SWIGTYPE_p_f_p_q_const__char__void.CreateCallback(_persistDelegate);

        var sinkConfiguration = EventTrackerFactory.CreateDataMasterSinkConfigurationObvotoStudio(appConfig.ExeVersion.ToString(3), appConfig.ExeVersion.Revision, machineInfo, osInfo,
                                                                                                   releaseChannel,
                                                                                                   theme, userId, userId, persistDelegate, pendingEventsSerialized);

        return sinkConfiguration;
    }

    /// <summary>
    /// Builds a <see cref="EET_MachineInfo"/> from the collected system information.
    /// </summary>
    internal static EET_MachineInfo BuildMachineInfo(SystemDescription sd, string machineId, string locale, string mpCountryCode, string systemLanguage, string homeRegion, string timezone)
    {
        // Sorting descending on the boolean puts the primary monitor first. OrderByDescending is
        // stable, so the remaining monitors keep their original order.
        var monitors = sd.Monitors
                         .OrderByDescending(monitor => monitor.IsPrimary)
                         .ToList();

        // With no monitors, this is null, so the height and width below fall back to 0 and the
        // monitor count is 0.
        var primaryMonitor = monitors.FirstOrDefault();
        // Integer division truncates to whole mebibytes, e.g. 17,179,869,184 bytes gives 16384.
        var memoryMB = (int)(sd.TotalPhysicalMemoryBytes / (1024 * 1024));
        // Only the first graphics device is reported, and an empty string is used when there is
        // none.
        var graphicsCardName = sd.GraphicsDevices.FirstOrDefault()?.GraphicsName ?? string.Empty;

        // The home region is kept only when it is exactly two ASCII letters, uppercased: "us"
        // becomes "US", while "029" or null becomes empty. A null system language becomes empty.
        var machineInfo = new EET_MachineInfo(sd.Name, machineId, sd.MainboardManufacturer, primaryMonitor?.Height ?? default, primaryMonitor?.Width ?? default,
                                              sd.ProcessorArchitecture,
                                              sd.ProcessorCores, locale, mpCountryCode, monitors.Count, graphicsCardName, sd.ProcessorName, memoryMB, sd.PCSystemType, timezone)
        {
            mSystemLanguage = systemLanguage ?? string.Empty,
            mHomeRegion = homeRegion is { Length: 2 } && homeRegion.All(char.IsAsciiLetter) ? homeRegion.ToUpperInvariant() : string.Empty
        };

        // Each monitor, primary first, becomes "WIDTHxHEIGHT", e.g. "2560x1440".
        using var ResolutionList = new StringList(monitors.Select(monitor => $"{monitor.Width}x{monitor.Height}"));
        machineInfo.mScreenResolutions = ResolutionList;
        return machineInfo;
    }

    /// <summary>
    /// Returns the first of the user's preferred languages, or null when the list is empty or
    /// reading it throws. The exception is logged as a warning, not rethrown.
    /// </summary>
    private static string? GetSystemLanguage()
    {
        try
        {
            return GlobalizationPreferences.Languages.FirstOrDefault();
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Could not read the Windows display language");
            return null;
        }
    }

    /// <summary>
    /// Returns null instead of throwing when the home region cannot be read, and BuildMachineInfo
    /// then reports it as empty.
    /// </summary>
    private static string? GetHomeRegion()
    {
        try
        {
            return GlobalizationPreferences.HomeGeographicRegion;
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Could not read the Windows home region");
            return null;
        }
    }

    /// <summary>
    /// Expects sd.OS in a form such as "Microsoft Windows 11 Pro [10.0.22631]". Splitting on the
    /// prefix and brackets yields "11 Pro" and "10.0.22631", giving Major 10, Minor 0, Build 22631.
    /// </summary>
    private static EET_OsInfo GetOsInfo(SystemDescription sd)
    {
        try
        {
            var strings = sd.OS.Split(["Microsoft Windows ", " [", "]"], StringSplitOptions.RemoveEmptyEntries);
            var osNameVersion = strings[0];
            var osVersion = new Version(strings[1]);
            return new EET_OsInfo("Windows", sd.OS, osNameVersion, osVersion.Major, osVersion.Minor, osVersion.Build);
        }
        catch
        {
            // ignored
        }

        // Reached when the text lacks a second part or the version does not parse. The raw OS
        // string is still reported, with an empty name and zero version numbers.
        return new EET_OsInfo("Windows", sd.OS, string.Empty, 0, 0, 0);
    }

    /// <summary>
    /// Receives the file sink's output and writes it through the tracking logger, not the general
    /// _log.
    /// </summary>
    private static void EventLoggerCallback(string eventLogString)
    {
        _loggerForTracker.LogInformation("Event Tracking: " + eventLogString);
    }

    /// <summary>
    /// This and the three callbacks below forward native log lines at the matching level through
    /// the general logger.
    /// </summary>
    private static void EventLoggerInfoCallback(string eventLogString)
    {
        _log.LogInformation("Event Tracking: {eventLogString}", eventLogString);
    }

    private static void EventLoggerWarningCallback(string eventLogString)
    {
        _log.LogWarning("Event Tracking: {eventLogString}", eventLogString);
    }

    private static void EventLoggerErrorCallback(string eventLogString)
    {
        _log.LogError("Event Tracking: {eventLogString}", eventLogString);
    }

    private static void EventLoggerDebugCallback(string eventLogString)
    {
        _log.LogDebug("Event Tracking: {eventLogString}", eventLogString);
    }

    /// <summary>
    /// Track an event
    /// </summary>
    /// <param name="trackingData"></param>
    public void TrackEvent(TrackingData trackingData)
    {
        // Every failure, including one from the native tracker, is logged and swallowed, so
        // callers never see an exception. A null argument is ignored without a log entry.
        try
        {
            if (trackingData == null)
            {
                return;
            }

            // Lock-free early exit once disposal has begun, which avoids waiting on a lock that
            // Dispose may be holding.
            if (Volatile.Read(ref _lifecycleState) != LifecycleStateRunning)
            {
                _log.LogDebug("Skipping event tracking because tracker is shutting down");
                return;
            }

            using var scope = _eventTrackerLock.EnterScope();
            // Checked again under the lock because Dispose can change the state between the first
            // read and entering the lock. Only this second check ensures no event reaches a
            // tracker that is stopping.
            if (_lifecycleState != LifecycleStateRunning)
            {
                return;
            }

            _eventTrackerInterface.TrackEvent(trackingData);
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to track event");
        }
    }

    /// <summary>
    /// Creates a trimmed device information structure
    /// </summary>
    /// <param name="videoDeviceInfo"></param>
    /// <returns></returns>
    public static DeviceInfoBasic GetDeviceInfoBasic(VideoDeviceInfo videoDeviceInfo)
    {
        // On null input, an empty structure is returned and an error is logged, so callers always
        // receive an object.
        DeviceInfoBasic deviceInfoBasic = new DeviceInfoBasic();
        if (videoDeviceInfo != null)
        {
            deviceInfoBasic.mFriendlyName = videoDeviceInfo.Name;
            deviceInfoBasic.mDeviceType = GetDeviceType(videoDeviceInfo);
            deviceInfoBasic.mObjectID = videoDeviceInfo.Id;
            deviceInfoBasic.mProductID = videoDeviceInfo.ProductId;
        }
        else
        {
            _log.LogError("Passed Device Info is null");
        }

        return deviceInfoBasic;
    }

    /// <summary>
    /// Creates a full device information structure
    /// </summary>
    /// <param name="videoDeviceInfo"></param>
    /// <param name="firmwareString"></param>
    /// <returns></returns>
    public static DeviceInfo GetDeviceInfo(VideoDeviceInfo videoDeviceInfo, string firmwareString)
    {
        if (videoDeviceInfo != null)
        {
            // The null check comes before the call to GetDeviceInfoBasic, so a null argument logs
            // only one error from this method.
            DeviceInfo deviceInfo = new DeviceInfo(GetDeviceInfoBasic(videoDeviceInfo));
            deviceInfo.mFirmwareString = firmwareString;
            deviceInfo.mSerialNumber = videoDeviceInfo.SerialNumber;
            return deviceInfo;
        }

        _log.LogError("Passed Device Info is null");
        // The fallback object has no basic info, firmware or serial number.
        return new DeviceInfo();
    }

    /// <summary>
    /// Creates trimmed audio device info
    /// </summary>
    /// <param name="audioDeviceInfo"></param>
    /// <returns></returns>
    public static DeviceInfoBasic GetDeviceInfoBasic(AudioDeviceInfo audioDeviceInfo)
    {
        DeviceInfoBasic deviceInfoBasic = new DeviceInfoBasic();
        if (audioDeviceInfo != null)
        {
            deviceInfoBasic.mFriendlyName = audioDeviceInfo.Name;
            deviceInfoBasic.mObjectID = audioDeviceInfo.Id;
            // The type is set only when the name contains "microphone" in any letter case.
            // Otherwise the structure keeps its default type.
            if (audioDeviceInfo.Name.ToLower().Contains("microphone"))
            {
                deviceInfoBasic.mDeviceType = DeviceType.Microphone;
            }

            // The product id comes from the parent device's id, not from the audio endpoint
            // itself.
            deviceInfoBasic.mProductID = audioDeviceInfo.ParentPid;
        }
        else
        {
            _log.LogError("Passed Device Info is null");
        }

        return deviceInfoBasic;
    }

    /// <summary>
    /// Creates device information including e.g. HDR Tone Mapping setting and HDMI input mode
    /// </summary>
    /// <param name="lastConnectedInputSource"></param>
    /// <param name="audioInput"></param>
    /// <param name="colorRange"></param>
    /// <param name="edidMode"></param>
    /// <param name="hdrToneMapping"></param>
    /// <param name="usesCustomEDID"></param>
    /// <param name="customEDID"></param>
    /// <returns></returns>
    public static AdditionalDeviceInfo CreateAdditionalDeviceInfo(string lastConnectedInputSource, EGAVDS_AUDIO_INPUT audioInput, EGAVDS_COLOR_RANGE colorRange, EGAVDS_EDID_MODE edidMode,
                                                                  bool hdrToneMapping, bool usesCustomEDID, string customEDID = "")
    {
        // Each device-side enum is converted through its mapper, which turns unknown values into
        // the tracker's Invalid member. customEDID defaults to an empty string.
        return new AdditionalDeviceInfo
        {
            mLastConnectedInputSource = lastConnectedInputSource,
            mCustomEDIDName = customEDID,
            mHDRToneMapping = hdrToneMapping,
            mUsesCustomEDID = usesCustomEDID,
            mAudioInput = GetAudioInput(audioInput),
            mEDIDInputMode = GetEDIDInputMode(edidMode),
            mHDMIColorRange = GetHDMIColorRange(colorRange)
        };
    }

    /// <summary>
    /// Creates full recording information
    /// </summary>
    /// <param name="maxResolution"></param>
    /// <param name="inputSignalInfo"></param>
    /// <param name="fileNameSuffix"></param>
    /// <param name="fileNamePrefix"></param>
    /// <param name="secondsDuration"></param>
    /// <returns></returns>
    public static AdditionalRecordingInfo CreateAdditionalRecordingInfo(Resolution maxResolution, InputSignalInfoViewModel inputSignalInfo, FileNameSuffix fileNameSuffix, string fileNamePrefix,
                                                                        int secondsDuration = -1)
    {
        // The maximum format is filled even when inputSignalInfo is null. In that case the source
        // format and input source keep their defaults.
        AdditionalRecordingInfo additionalRecordingInfo = new AdditionalRecordingInfo();

        // Converts the resolution using a 16:9 ratio, and the results are cast to int.
        var (width, height) = maxResolution.ToSize(new Fraction(16, 9));
        additionalRecordingInfo.mMaxFormat.mHeight = (int)height;
        additionalRecordingInfo.mMaxFormat.mWidth = (int)width;

        if (inputSignalInfo != null)
        {
            additionalRecordingInfo.mSourceFormat.mHeight = (int)inputSignalInfo.Format.Height;
            additionalRecordingInfo.mSourceFormat.mWidth = (int)inputSignalInfo.Format.Width;
            // The double cast truncates the frame rate to a whole number, e.g. 59.94 becomes 59.0.
            additionalRecordingInfo.mSourceFormat.mFrameRate = (double)(int)inputSignalInfo.Format.Framerate;
            additionalRecordingInfo.mInputSource = GetDeviceTypeString(inputSignalInfo.DeviceType);
        }
        else
        {
            _log.LogError("Passed Signal Info is null");
        }


        additionalRecordingInfo.mFileNumbering = GetFileNumbering(fileNameSuffix);
        additionalRecordingInfo.mFilenamePrefix = fileNamePrefix;
        // A duration of -1 is the default when the caller passes none.
        additionalRecordingInfo.mRecordingDuration = secondsDuration;
        return additionalRecordingInfo;
    }

    /// <summary>
    /// Creates full signal format information
    /// </summary>
    /// <param name="signalInfo"></param>
    /// <returns></returns>
    public static FormatInfo GetFormatInfo(InputSignalStatusModel signalInfo)
    {
        // The nested initializers without "new" assign into the mSpdInfo and mFormat objects the
        // structure already holds, rather than replacing them. The frame rate is truncated to a
        // whole number as elsewhere.
        var formatInfo = new FormatInfo
        {
            mSpdInfo = { mManufacturer = signalInfo.SpdInfo.Manufacturer, mDescription = signalInfo.SpdInfo.Description, mType = signalInfo.SpdInfo.Type, mTypeString = signalInfo.SpdInfo.TypeDescription },
            mFormat = { mHeight = (int)signalInfo.Format.Height, mWidth = (int)signalInfo.Format.Width, mFrameRate = (double)(int)signalInfo.Format.Framerate },
            mHasSignal = signalInfo.HasSignal, mIsInterlaced = signalInfo.IsInterlaced, mIsHDCPProtected = signalInfo.IsHDCPProtected, mIsHDR = signalInfo.IsHDR
        };
        return formatInfo;
    }

    /// <summary>
    /// Create full recording information
    /// </summary>
    /// <param name="modelRecordingInfo"></param>
    /// <returns></returns>
    public static RecordingInfo GetRecordingInfo(RecordingInfoModel modelRecordingInfo)
    {
        RecordingInfo recordingInfo = new RecordingInfo();
        if (modelRecordingInfo != null)
        {
            recordingInfo.mFormat.mHeight = (int)modelRecordingInfo.VideoFormat.Height;
            recordingInfo.mFormat.mWidth = (int)modelRecordingInfo.VideoFormat.Width;
            // Assigned as a truncated integer, so 29.97 becomes 29.
            recordingInfo.mFormat.mFrameRate = (int)modelRecordingInfo.VideoFormat.Framerate;
            // The first matching arm wins: 90 or more is High, 75 to 89 is Medium, and anything
            // lower is Low. For example, 80 gives Medium and 74 gives Low.
            recordingInfo.mQuality = modelRecordingInfo.QualityPercentage switch
            {
                >= 90 => RecordingQuality.High,
                >= 75 => RecordingQuality.Medium,
                _ => RecordingQuality.Low
            };
            recordingInfo.mIsHDR = modelRecordingInfo.IsHDR;
        }
        else
        {
            _log.LogError("Passed Recording Info is null");
        }

        return recordingInfo;
    }

    /// <summary>
    /// SWitches screen events
    /// </summary>
    /// <param name="screenEventType"></param>
    /// <returns></returns>
    public static string GetScreenEventName(EventTrackerService.ScreenEventType screenEventType)
    {
        // Returns "Invalid" both for ScreenEventType.Invalid and for any value outside the enum.
        switch (screenEventType)
        {
            case ScreenEventType.MainWindow:
                return "Main Window";
            case ScreenEventType.Preferences:
                return "Preferences";
            default:
                return "Invalid";
        }
    }

    /// <summary>
    /// Creates internal audio input setting
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    internal static AudioInput GetAudioInput(EGAVDS_AUDIO_INPUT input)
    {
        // Any value not listed, as well as the explicit invalid member, maps to
        // AudioInput.Invalid.
        return input switch
        {
            EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_INVALID => AudioInput.Invalid,
            EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_ANALOG => AudioInput.Analog,
            EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_HDMI => AudioInput.HDMI,
            _ => AudioInput.Invalid
        };
    }

    /// <summary>
    /// Unknown device values fall back to "Generic", the same string the Generic member produces.
    /// </summary>
    private static string GetDeviceTypeString(InputDevice inputDevice)
    {
        switch (inputDevice)
        {
            case InputDevice.XBox: return "XBox";
            case InputDevice.PlayStation: return "PlayStation";
            case InputDevice.Generic: return "Generic";
            default: return "Generic";
        }
    }

    private static FileNumbering GetFileNumbering(FileNameSuffix fileNameSuffix)
    {
        // Suffix kinds without a matching numbering scheme map to Invalid.
        return fileNameSuffix switch
        {
            FileNameSuffix.DateAndTime => FileNumbering.DateAndTime,
            FileNameSuffix.SequentialNumber => FileNumbering.IncreasedNumbers,
            _ => FileNumbering.Invalid
        };
    }

    /// <summary>
    /// The device's MIX mode is reported as Merged. Any other mode falls through the switch to
    /// Invalid.
    /// </summary>
    private static EDIDInputMode GetEDIDInputMode(EGAVDS_EDID_MODE mode)
    {
        switch (mode)
        {
            case EGAVDS_EDID_MODE.EGAVDS_EDID_MODE_INTERNAL:
                return EDIDInputMode.Internal;
            case EGAVDS_EDID_MODE.EGAVDS_EDID_MODE_DISPLAY:
                return EDIDInputMode.Display;
            case EGAVDS_EDID_MODE.EGAVDS_EDID_MODE_MIX:
                return EDIDInputMode.Merged;
        }

        return EDIDInputMode.Invalid;
    }

    /// <summary>
    /// Only bypass, expand and shrink have tracker equivalents, and everything else is Invalid.
    /// </summary>
    private static HDMIColorRange GetHDMIColorRange(EGAVDS_COLOR_RANGE colorRange)
    {
        switch (colorRange)
        {
            case EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_BYPASS:
                return HDMIColorRange.Bypass;
            case EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND:
                return HDMIColorRange.Expand;
            case EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_SHRINK:
                return HDMIColorRange.Shrink;
            default:
                return HDMIColorRange.Invalid;
        }
    }

    private static DeviceType GetDeviceType(VideoDeviceInfo videoDeviceInfo)
    {
        // The arms are tested in order and the first true one wins. A device type of zero or below
        // is Invalid even if the device is a cam link. A non-camera device that is not a cam link
        // is a CaptureDevice, and only the remainder counts as Camera.
        return videoDeviceInfo.DeviceType switch
        {
            _ when (int)videoDeviceInfo.DeviceType <= 0 => DeviceType.Invalid,
            _ when videoDeviceInfo.IsCamLink => DeviceType.CamLink,
            _ when !videoDeviceInfo.IsCameraDevice => DeviceType.CaptureDevice,
            _ => DeviceType.Camera
        };
    }

    /// <summary>
    /// Assigns the correct enum value to the given theme preference
    /// </summary>
    /// <param name="theme"></param>
    /// <returns></returns>
    private static ColorTheme GetColorTheme(ThemePreference theme)
    {
        // Unrecognized preferences map to ColorTheme.Invalid.
        switch (theme)
        {
            case ThemePreference.Light: return ColorTheme.Light;
            case ThemePreference.Dark: return ColorTheme.Dark;
            case ThemePreference.SameAsSystem: return ColorTheme.System;
            default: return ColorTheme.Invalid;
        }
    }

    /// <summary>
    /// Assigns the correct enum value to the fiven rlease channel
    /// </summary>
    /// <param name="releaseChannel"></param>
    /// <returns></returns>
    private static ReleaseChannel GetReleaseChannel(Obvoto.BaseClasses.Core.Settings.ReleaseChannel releaseChannel)
    {
        // Both Production and Public are reported as Stable. Channels not listed become Invalid.
        switch (releaseChannel)
        {
            case Obvoto.BaseClasses.Core.Settings.ReleaseChannel.Production: return ReleaseChannel.Stable;
            case Obvoto.BaseClasses.Core.Settings.ReleaseChannel.Public: return ReleaseChannel.Stable;
            case Obvoto.BaseClasses.Core.Settings.ReleaseChannel.Beta: return ReleaseChannel.Beta;
            default: return ReleaseChannel.Invalid;
        }
    }

    /// <summary>
    /// Ordered shutdown. It moves the state from Running to Disposing, then, under the same lock as
    /// TrackEvent, stops tracking, flushes the store, and releases the native interface and the
    /// data factory. Each step catches and logs its own failure so the next step still runs.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (_disposedValue)
        {
            return;
        }

        // The state changes only if it is still Running. If another call has already finished
        // disposal, the method marks itself disposed and returns without touching the native
        // objects.
        if (Interlocked.CompareExchange(ref _lifecycleState, LifecycleStateDisposing, LifecycleStateRunning) == LifecycleStateDisposed)
        {
            _disposedValue = true;
            return;
        }

        // With disposing set to false, no managed or native resources are touched, and only the
        // state is advanced to Disposed.
        if (disposing)
        {
            using (var scope = _eventTrackerLock.EnterScope())
            {
                try
                {
                    // Runs while the lock is held, so any TrackEvent already inside the lock
                    // completes first, and later calls see a non-running state.
                    _eventTrackerInterface.StopEventTracking();
                }
                catch (Exception ex)
                {
                    _log.LogWarning(ex, "Failed to stop event tracking cleanly");
                }

                // The store is flushed after tracking stops and before the native interface is
                // released, waiting at most PendingEventsFlushTimeout (2 seconds). A false result
                // is only logged, and disposal continues.
                var pendingEventsFlushed = _eventStore.Flush(PendingEventsFlushTimeout);
                if (!pendingEventsFlushed)
                {
                    _log.LogWarning("The pending DataMaster events were not stored within {Timeout}", PendingEventsFlushTimeout);
                }

                try
                {
                    _eventTrackerInterface.Dispose();
                }
                catch (Exception ex)
                {
                    _log.LogWarning(ex, "Failed to dispose native event tracker interface");
                }

                try
                {
                    EventDataFactory.Dispose();
                }
                catch (Exception ex)
                {
                    _log.LogWarning(ex, "Failed to dispose event data factory");
                }
            }
        }

        // Final state. A later TrackEvent returns at the lock-free check, and a later Dispose
        // returns at the _disposedValue check.
        Interlocked.Exchange(ref _lifecycleState, LifecycleStateDisposed);
        _disposedValue = true;
    }

    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        // Disposal is complete at this point, so any finalizer on a derived type is skipped.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Screen Event Trackinig type (Main,prefs...)
    /// </summary>
    public enum ScreenEventType
    {
        /// <summary>
        /// Declared first, so it is the value 0 and the default for an unset field.
        /// GetScreenEventName returns "Invalid" for it.
        /// </summary>
        Invalid,
        MainWindow,
        Preferences
    }
}
