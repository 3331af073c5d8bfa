/*
 * Declares the application's settings as static Setting and ScopedSetting instances. Each one is
 * built from a category string, a name taken with nameof, and a starting value. Some category
 * names are constants in this class and others come from SettingsCategories. Four entries (log
 * level, language override, theme, update mode) forward to shared CommonSettings and
 * CommonUiSettings instances instead of creating their own. The nested MockDevices class keeps its
 * entries in a category of its own.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Settings;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.EDID;
using Obvoto.Studio.Services.Shortcuts;
using Obvoto.Studio.ViewModels.Navigation;
using Microsoft.Extensions.Logging;
using Obvoto.Studio.Common.Services.Tracking;
using Obvoto.Studio.Services.Tracking;

namespace Obvoto.Studio.Configuration;

/// <summary>
/// Get-only static auto-properties are initialized once for the type, so every caller reads the
/// same setting object.
/// </summary>
internal static class Settings
{
    /// <summary>
    /// Changing one of these strings changes the category of every setting below that is created
    /// with it.
    /// </summary>
    public const string RecordingCategory = "Recording";
    public const string VideoCategory = "Video";
    public const string DeviceCategory = "Device";
    public const string NetworkCategory = "Network";

    /// <summary>
    /// Capture holds most of the ScopedSetting entries, and UsageSummary holds the two running
    /// totals.
    /// </summary>
    public const string CaptureCategory = "Capture";
    public const string UsageSummaryCategory = "UsageSummary";

    /// <summary>
    /// This is expression-bodied, so each read returns whatever CommonSettings.LogLevel returns
    /// rather than an object owned here. The next three properties work the same way.
    /// </summary>
    public static Setting<LogLevel> LogLevel => CommonSettings.LogLevel;

    public static Setting<string?> LanguageOverride =>
        CommonSettings.LanguageOverride;

    public static Setting<ThemePreference> Theme => CommonUiSettings.Theme;

    public static Setting<UpdateMode> UpdateMode => CommonSettings.UpdateMode;

    /// <summary>
    /// Anonymous usage data sharing starts as true.
    /// </summary>
    public static Setting<bool> IsAnonymousUsageDataSharingEnabled { get; } =
        new(SettingsCategories.General, nameof(IsAnonymousUsageDataSharingEnabled), true);

    public static Setting<bool> IsNavigationPaneOpen { get; } =
        new(SettingsCategories.General, nameof(IsNavigationPaneOpen), true);

    public static Setting<bool> IsDemoModeEnabled { get; } =
        new(SettingsCategories.General, nameof(IsDemoModeEnabled), false);

    /// <summary>
    /// Whether the avaailable products in the Sfotware Updates tab are queried from the previews endpoint (when <see langword="true"/>) 
    /// or the production endpoint (when <see langword="false"/>)
    /// </summary>
    public static Setting<bool> UseStagingProductRatings { get; } =
        new(SettingsCategories.General, nameof(UseStagingProductRatings), false);

    /// <summary>
    /// Collection of shortcut target infos to be used.
    /// </summary>
    public static Setting<ShortcutTargetInfoData> ShortcutTargetInfos { get; } =
        new(SettingsCategories.Shortcuts, nameof(ShortcutTargetInfos), new ShortcutTargetInfoData());

    /// <summary>
    /// Last shortcuts sort column
    /// </summary>
    public static Setting<ShortcutSortColumn> ShortcutsSortColumn { get; } =
        new(SettingsCategories.Shortcuts, nameof(ShortcutsSortColumn), ShortcutSortColumn.None);

    /// <summary>
    /// Bool flag to indicate if shortcuts sorted in a descending order.
    /// </summary>
    /// <value>The default value is <see langword="false"/>, which means the ascending order.</value>
    public static Setting<bool> ShortcutsSortDescending { get; } =
        new(SettingsCategories.Shortcuts, nameof(ShortcutsSortDescending), false);

    /// <summary>
    /// The DeviceId of the Virtual Prompter last connected when disconnected.
    /// </summary>
    public static Setting<string?> DisconnectedVirtualPrompterId { get; } =
        new(SettingsCategories.Shortcuts, nameof(DisconnectedVirtualPrompterId), null);

    /// <summary>
    /// A null default leaves the recordings folder unset, while the base file name and its
    /// DateAndTime suffix below have non-null defaults.
    /// </summary>
    public static Setting<string?> RecordingsDirectory { get; } =
        new(RecordingCategory, nameof(RecordingsDirectory), null);

    public static Setting<string> RecordingsFileName { get; } =
        new(RecordingCategory, nameof(RecordingsFileName), "Obvoto Studio");

    public static Setting<FileNameSuffix> RecordingsFileNameSuffix { get; } =
        new(RecordingCategory, nameof(RecordingsFileNameSuffix), FileNameSuffix.DateAndTime);

    /// <summary>
    /// Both usage totals start from an empty UsageTotalsData that is created once in the property
    /// initializer.
    /// </summary>
    public static Setting<UsageTotalsData<RecordingTotals>> RecordingUsageTotals { get; } =
        new(UsageSummaryCategory, nameof(RecordingUsageTotals), new UsageTotalsData<RecordingTotals>());

    public static Setting<UsageTotalsData<ControlActionTotals>> ControlActionUsageTotals { get; } =
        new(UsageSummaryCategory, nameof(ControlActionUsageTotals), new UsageTotalsData<ControlActionTotals>());

    /// <summary>
    /// Most capture options from here on are ScopedSetting. IsWaveLinkBannerDismissed is a plain
    /// Setting in the same category.
    /// </summary>
    public static ScopedSetting<QualityPreset> RecordingsQuality { get; } =
        new(CaptureCategory, nameof(RecordingsQuality), QualityPreset.Standard);

    public static ScopedSetting<string?> AudioSourceSelection { get; } =
        new(CaptureCategory, nameof(AudioSourceSelection), null);

    public static Setting<bool> IsWaveLinkBannerDismissed { get; } =
        new(CaptureCategory, nameof(IsWaveLinkBannerDismissed), false);

    /// <summary>
    /// The microphone preview starts muted (true).
    /// </summary>
    public static ScopedSetting<bool> MicrophonePreviewMuted { get; } =
        new(CaptureCategory, nameof(MicrophonePreviewMuted), true);

    /// <summary>
    /// Screen recordings default to a 144 fps cap and camera recordings default to a 60 fps cap.
    /// These are two separate settings.
    /// </summary>
    public static ScopedSetting<RecordingMaxFramerate> RecordingsMaxFramerate { get; } =
        new(CaptureCategory, nameof(RecordingsMaxFramerate), RecordingMaxFramerate.Fps144);

    public static ScopedSetting<RecordingMaxFramerate> CameraRecordingsMaxFramerate { get; } =
        new(CaptureCategory, nameof(CameraRecordingsMaxFramerate), RecordingMaxFramerate.Fps60);

    /// <summary>
    /// The enum is qualified as DataTypes.RecordingQualityMode because inside this class the bare
    /// name would resolve to this property.
    /// </summary>
    public static ScopedSetting<RecordingQualityMode> RecordingQualityMode { get; } =
        new(CaptureCategory, nameof(RecordingQualityMode), DataTypes.RecordingQualityMode.Bitrate);

    /// <summary>
    /// The default resolution is UHD2160. The normal format defaults to H264 and
    /// HdrRecordingsFormat defaults to HEVC, with IsHdrEnabled starting false.
    /// </summary>
    public static ScopedSetting<Resolution> RecordingsResolution { get; } =
        new(CaptureCategory, nameof(RecordingsResolution), Resolution.UHD2160);

    public static ScopedSetting<EncodingFormat> RecordingsFormat { get; } =
        new(CaptureCategory, nameof(RecordingsFormat), EncodingFormat.H264);

    public static ScopedSetting<EncodingFormat> HdrRecordingsFormat { get; } =
        new(CaptureCategory, nameof(HdrRecordingsFormat), EncodingFormat.HEVC);

    public static ScopedSetting<bool> IsHdrEnabled { get; } =
        new(CaptureCategory, nameof(IsHdrEnabled), false);

    /// <summary>
    /// A null default leaves the camera output format unchosen.
    /// </summary>
    public static ScopedSetting<string?> CameraOutputFormat { get; } =
        new(CaptureCategory, nameof(CameraOutputFormat), null);

    public static ScopedSetting<bool> EnableHardwareTonemappingOnExit { get; } =
        new(CaptureCategory, nameof(EnableHardwareTonemappingOnExit), true);

    /// <summary>
    /// CameraHud, IsPreviewRequested and DeviceName are the only ScopedSetting entries outside the
    /// Capture category.
    /// </summary>
    public static ScopedSetting<CameraHudMode> CameraHud { get; } =
        new(VideoCategory, nameof(CameraHud), CameraHudMode.Off);

    public static ScopedSetting<bool> IsPreviewRequested { get; } =
        new(VideoCategory, nameof(IsPreviewRequested), true);

    public static Setting<bool> IsAudioMuted { get; } =
        new(VideoCategory, nameof(IsAudioMuted), false);

    public static Setting<bool> UseSwapChainPreview { get; } =
        new(VideoCategory, nameof(UseSwapChainPreview), true);

    /// <summary>
    /// The preview-to-prompter camera and prompter ids start as empty strings, not null, unlike the
    /// nullable device ids elsewhere in this class.
    /// </summary>
    public static Setting<string> PreviewToPrompterCameraId { get; } =
        new(VideoCategory, nameof(PreviewToPrompterCameraId), string.Empty);

    public static Setting<string> PreviewToPrompterPrompterId { get; } =
        new(VideoCategory, nameof(PreviewToPrompterPrompterId), string.Empty);

    public static Setting<bool> UseCameraSharedMode { get; } =
        new(VideoCategory, nameof(UseCameraSharedMode), true);

    /// <summary>
    /// This uses the enum nested in VideoDevice, with Auto as the starting value.
    /// </summary>
    public static Setting<VideoDevice.TonemappingMode> TonemappingModeOverride { get; } =
        new(VideoCategory, nameof(TonemappingModeOverride), VideoDevice.TonemappingMode.Auto);

    /// <summary>
    /// Volume starts at 1.0f, and no range is enforced at this point.
    /// </summary>
    public static Setting<float> AudioVolume { get; } =
        new(VideoCategory, nameof(AudioVolume), 1.0f);

    public static Setting<string?> LastSelectedVideoDeviceId { get; } =
        new(DeviceCategory, nameof(LastSelectedVideoDeviceId), null);

    public static ScopedSetting<string> DeviceName { get; } =
        new(DeviceCategory, nameof(DeviceName), string.Empty);

    /// <summary>
    /// Last navigation target — the MenuItem's <c>NavKey</c> — that met the
    /// <see cref="TabPersistencePolicy"/> criteria when the user navigated away.
    /// If null, navigation falls back to <see cref="MenuItemProvider.DefaultRootKey"/>.
    /// </summary>
    public static Setting<string?> LastSelectedNavigationKey { get; } =
        new(DeviceCategory, nameof(LastSelectedNavigationKey), null);

    public static Setting<bool> LimitWebSocketOrigin { get; } =
        new(NetworkCategory, nameof(LimitWebSocketOrigin), true);

    /// <summary>
    /// This is stored in VideoCategory. Its default is a single empty list created once by the
    /// initializer.
    /// </summary>
    public static Setting<IList<EDIDRecord>> CustomEdidList { get; } =
        new(VideoCategory, nameof(CustomEdidList), new List<EDIDRecord>());

    public static Setting<bool> ForceReportingAsDevVersion { get; } =
        new(SettingsCategories.General, nameof(ForceReportingAsDevVersion), false);

    /// <summary>
    /// The screen saver is suspended in full screen and while recording by default, but not for the
    /// whole time the app runs.
    /// </summary>
    public static Setting<bool> SuspendScreenSaverInFullScreen { get; } =
        new(SettingsCategories.General, nameof(SuspendScreenSaverInFullScreen), true);

    public static Setting<bool> SuspendScreenSaverWhileRecording { get; } =
        new(SettingsCategories.General, nameof(SuspendScreenSaverWhileRecording), true);

    public static Setting<bool> SuspendScreenSaverWhileAppRunning { get; } =
        new(SettingsCategories.General, nameof(SuspendScreenSaverWhileAppRunning), false);

    public static Setting<string> UserId { get; } = // Crash analytics identifier/Datamaster identifier
        new(SettingsCategories.General, nameof(UserId), string.Empty);

    /// <summary>
    /// Starts as an empty string, and nothing here defines the format of its contents.
    /// </summary>
    public static Setting<string> DataMasterEventPersistence { get; } =
        new(SettingsCategories.General, nameof(DataMasterEventPersistence), string.Empty);

    /// <summary>
    /// Nesting this class under Settings means callers write Settings.MockDevices.Devices, and its
    /// entries use the MockDevices category.
    /// </summary>
    internal static class MockDevices
    {
        public const string MockDeviceCategory = "MockDevices";
        /// <summary>
        /// Unlike the other entries, this is a public static field rather than a get-only property,
        /// initialized once with an empty list.
        /// </summary>
        public static Setting<IList<MockedDevice>> Devices =
            new(MockDeviceCategory, nameof(Devices), new List<MockedDevice>());

        /// <summary>
        /// Because this is a record, two mocked devices with the same Title and Type compare equal.
        /// </summary>
        internal sealed record MockedDevice(string Title, MockedDeviceType Type);
    }
}
