using System.Collections.Generic;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Settings;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.EDID;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Services.Shortcuts;
using Obvoto.Studio.ViewModels.Navigation;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Configuration;

/// <summary>
/// Studio-specific setting definitions.
/// </summary>
/// <remarks>
/// Setting paths are persisted in the user's preferences. Settings must not be renamed or moved between
/// categories once shipped.
/// </remarks>
internal static class Settings
{
	// [Setting Categories]

	/// <summary>The category for recording settings.</summary>
	public const string RecordingCategory = "Recording";

	/// <summary>The category for video settings.</summary>
	public const string VideoCategory = "Video";

	/// <summary>The category for device settings.</summary>
	public const string DeviceCategory = "Device";

	/// <summary>The category for network settings.</summary>
	public const string NetworkCategory = "Network";

	/// <summary>The category for capture settings.</summary>
	public const string CaptureCategory = "Capture";

	/// <summary>The category for usage summary settings.</summary>
	public const string UsageSummaryCategory = "UsageSummary";

	/// <summary>The category for alpha developer settings.</summary>
	public const string AlphaDeveloperCategory = "AlphaDeveloper";

	// [General Settings]

	/// <summary>Gets the log level setting.</summary>
	public static Setting<LogLevel> LogLevel => CommonSettings.LogLevel;

	/// <summary>Gets the language override setting.</summary>
	public static Setting<string> LanguageOverride => CommonSettings.LanguageOverride;

	/// <summary>Gets the theme preference setting.</summary>
	public static Setting<ThemePreference> Theme => CommonUiSettings.Theme;

	/// <summary>Gets the update mode setting.</summary>
	public static Setting<UpdateMode> UpdateMode => CommonSettings.UpdateMode;

	/// <summary>Gets a value indicating whether anonymous usage data sharing is enabled. Defaults to <c>true</c>.</summary>
	public static Setting<bool> IsAnonymousUsageDataSharingEnabled { get; }
		= new("General", nameof(IsAnonymousUsageDataSharingEnabled), defaultValue: true, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Gets a value indicating whether the navigation pane is open. Defaults to <c>true</c>.</summary>
	public static Setting<bool> IsNavigationPaneOpen { get; }
		= new("General", nameof(IsNavigationPaneOpen), defaultValue: true, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Whether demo mode is enabled, for demonstration purposes.</summary>
	public static Setting<bool> IsDemoModeEnabled { get; }
		= new("General", nameof(IsDemoModeEnabled), defaultValue: false, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Whether to use staging product ratings.</summary>
	public static Setting<bool> UseStagingProductRatings { get; }
		= new("General", nameof(UseStagingProductRatings), defaultValue: false, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Gets the currently ShortcutTargetInfo's.</summary>
	public static Setting<ShortcutTargetInfoData> ShortcutTargetInfos { get; }
		= new("Shortcuts", nameof(ShortcutTargetInfos), new ShortcutTargetInfoData(), StudioSettingsJsonContext.Default.ShortcutTargetInfoData);

	/// <summary>Gets the shortcuts sort column.</summary>
	public static Setting<ShortcutSortColumn> ShortcutsSortColumn { get; }
		= new("Shortcuts", nameof(ShortcutsSortColumn), ShortcutSortColumn.None, StudioSettingsJsonContext.Default.ShortcutSortColumn);

	/// <summary>Gets the shortcuts sort descending.</summary>
	public static Setting<bool> ShortcutsSortDescending { get; }
		= new("Shortcuts", nameof(ShortcutsSortDescending), defaultValue: false, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>The last virtual prompter ID disconnected via the UI (persisted).</summary>
	public static Setting<string?> DisconnectedVirtualPrompterId { get; }
		= new("Shortcuts", nameof(DisconnectedVirtualPrompterId), defaultValue: null, StudioSettingsJsonContext.Default.String);

	// [Recording Settings]

	/// <summary>The directory to save recorded files to.</summary>
	public static Setting<string?> RecordingsDirectory { get; }
		= new("Recording", nameof(RecordingsDirectory), defaultValue: null, StudioSettingsJsonContext.Default.String);

	/// <summary>The recording file name prefix.</summary>
	public static Setting<string> RecordingsFileName { get; }
		= new("Recording", nameof(RecordingsFileName), "Obvoto Studio", StudioSettingsJsonContext.Default.String);

	/// <summary>The suffix format to append to recording file names.</summary>
	public static Setting<FileNameSuffix> RecordingsFileNameSuffix { get; }
		= new("Recording", nameof(RecordingsFileNameSuffix), FileNameSuffix.DateAndTime, StudioSettingsJsonContext.Default.FileNameSuffix);

	// [Usage Summary Settings]

	/// <summary>Gets the recording usage totals.</summary>
	public static Setting<Common.Services.Tracking.UsageTotalsData<Studio.Services.Tracking.RecordingTotals>> RecordingUsageTotals { get; }
		= new("UsageSummary", nameof(RecordingUsageTotals), new Common.Services.Tracking.UsageTotalsData<Studio.Services.Tracking.RecordingTotals>(), StudioSettingsJsonContext.Default.UsageTotalsDataRecordingTotals);

	/// <summary>Gets the control action usage totals.</summary>
	public static Setting<Common.Services.Tracking.UsageTotalsData<Studio.Services.Tracking.ControlActionTotals>> ControlActionUsageTotals { get; }
		= new("UsageSummary", nameof(ControlActionUsageTotals), new Common.Services.Tracking.UsageTotalsData<Studio.Services.Tracking.ControlActionTotals>(), StudioSettingsJsonContext.Default.UsageTotalsDataControlActionTotals);

	/// <summary>The recording quality preset (factory-scoped; effective value falls back to the unscoped value).</summary>
	public static ScopedSetting<QualityPreset> RecordingsQuality { get; }
		= new("Capture", nameof(RecordingsQuality), QualityPreset.Standard, StudioSettingsJsonContext.Default.QualityPreset);

	/// <summary>The input device ID selection for the active microphone configuration.</summary>
	public static ScopedSetting<string?> AudioSourceSelection { get; }
		= new(CaptureCategory, nameof(AudioSourceSelection), defaultValue: null, StudioSettingsJsonContext.Default.String);

	/// <summary>Whether the Wave Link banner has been dismissed by the user.</summary>
	public static Setting<bool> IsWaveLinkBannerDismissed { get; }
		= new(CaptureCategory, nameof(IsWaveLinkBannerDismissed), defaultValue: false, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Whether the microphone preview is muted (default on).</summary>
	public static ScopedSetting<bool> MicrophonePreviewMuted { get; }
		= new(CaptureCategory, nameof(MicrophonePreviewMuted), true, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>The max framerate to record at.</summary>
	public static ScopedSetting<RecordingMaxFramerate> RecordingsMaxFramerate { get; }
		= new(CaptureCategory, nameof(RecordingsMaxFramerate), RecordingMaxFramerate.Fps144, StudioSettingsJsonContext.Default.RecordingMaxFramerate);

	/// <summary>The max framerate for camera recording (independent from screen recording).</summary>
	public static ScopedSetting<RecordingMaxFramerate> CameraRecordingsMaxFramerate { get; }
		= new(CaptureCategory, nameof(CameraRecordingsMaxFramerate), RecordingMaxFramerate.Fps60, StudioSettingsJsonContext.Default.RecordingMaxFramerate);

	/// <summary>The quality mode used for recording (low file size or high quality).</summary>
	public static ScopedSetting<RecordingQualityMode> RecordingQualityMode { get; }
		= new(CaptureCategory, nameof(RecordingQualityMode), DataTypes.RecordingQualityMode.Bitrate, StudioSettingsJsonContext.Default.RecordingQualityMode);

	/// <summary>The resolution to record at.</summary>
	public static ScopedSetting<Resolution> RecordingsResolution { get; }
		= new(CaptureCategory, nameof(RecordingsResolution), Resolution.UHD2160, StudioSettingsJsonContext.Default.Resolution);

	/// <summary>The encoding format to use when recording SDR content.</summary>
	public static ScopedSetting<EncodingFormat> RecordingsFormat { get; }
		= new(CaptureCategory, nameof(RecordingsFormat), EncodingFormat.H264, StudioSettingsJsonContext.Default.EncodingFormat);

	/// <summary>The encoding format to use when recording HDR content.</summary>
	public static ScopedSetting<EncodingFormat> HdrRecordingsFormat { get; }
		= new(CaptureCategory, nameof(HdrRecordingsFormat), EncodingFormat.HEVC, StudioSettingsJsonContext.Default.EncodingFormat);

	/// <summary>Whether HDR recording is enabled.</summary>
	public static ScopedSetting<bool> IsHdrEnabled { get; }
		= new(CaptureCategory, nameof(IsHdrEnabled), defaultValue: false, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>The camera output format preference (null = device native format).</summary>
	public static ScopedSetting<string?> CameraOutputFormat { get; }
		= new(CaptureCategory, nameof(CameraOutputFormat), defaultValue: null, StudioSettingsJsonContext.Default.String);

	/// <summary>
	/// The enable hardware tonemapping on exit setting, if enabled will enable the tonemapping when the application is shutdown.
	/// </summary>
	public static ScopedSetting<bool> EnableHardwareTonemappingOnExit { get; }
		 = new(CaptureCategory, nameof(EnableHardwareTonemappingOnExit), defaultValue: true, StudioSettingsJsonContext.Default.Boolean);

	// [Video Settings]

	/// <summary>The type of system preview that should be presented in the app.</summary>
	public static ScopedSetting<CameraHudMode> CameraHud { get; }
		= new(VideoCategory, nameof(CameraHud), CameraHudMode.Off, StudioSettingsJsonContext.Default.CameraHudMode);

	/// <summary>Whether to request the regular preview (subject to encoding being available and enough resources).</summary>
	public static ScopedSetting<bool> IsPreviewRequested { get; }
		= new(VideoCategory, nameof(IsPreviewRequested), defaultValue: true, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Whether audio is muted.</summary>
	public static Setting<bool> IsAudioMuted { get; }
		= new(VideoCategory, nameof(IsAudioMuted), defaultValue: false, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Whether in-app preview audio is muted (factory-scoped; null means use device setting).</summary>
	public static ScopedSetting<bool?> IsPreviewAudioMuted { get; }
		= new(VideoCategory, nameof(IsPreviewAudioMuted), defaultValue: null, StudioSettingsJsonContext.Default.NullableBoolean);

	/// <summary>The in-app preview audio volume (0-1, factory-scoped; null means use master volume).</summary>
	public static ScopedSetting<float?> PreviewAudioVolume { get; }
		= new(VideoCategory, nameof(PreviewAudioVolume), defaultValue: null, StudioSettingsJsonContext.Default.NullableSingle);

	/// <summary>Whether to use swap chain preview.</summary>
	public static Setting<bool> UseSwapChainPreview { get; }
		= new(VideoCategory, nameof(UseSwapChainPreview), defaultValue: true, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>The camera device ID used for preview-to-prompter pipeline (can differ from main UI preview).</summary>
	public static Setting<string> PreviewToPrompterCameraId { get; }
		= new(VideoCategory, nameof(PreviewToPrompterCameraId), string.Empty, StudioSettingsJsonContext.Default.String);

	/// <summary>The virtual prompter to send video to when preview-to-prompter is active.</summary>
	public static Setting<string> PreviewToPrompterPrompterId { get; }
		= new(VideoCategory, nameof(PreviewToPrompterPrompterId), string.Empty, StudioSettingsJsonContext.Default.String);

	/// <summary>Whether to use camera shared mode for low-priority video sinks (preview, recording, virtual camera).</summary>
	public static Setting<bool> UseCameraSharedMode { get; }
		= new("Video", nameof(UseCameraSharedMode), true, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Tonemapping mode override.</summary>
	public static Setting<TonemappingMode> TonemappingModeOverride { get; }
		 = new(VideoCategory, nameof(TonemappingModeOverride), TonemappingMode.Auto, StudioSettingsJsonContext.Default.TonemappingMode);

	/// <summary>The master audio output volume (0–1, applies to captured audio, microphone, SystemAudio and in-app Preview, etc.).</summary>
	public static Setting<float> AudioVolume { get; }
		= new(VideoCategory, nameof(AudioVolume), 1.0f, StudioSettingsJsonContext.Default.Single);

	/// <summary>Gets the DataMaster event persistence.</summary>
	public static Setting<string> DataMasterEventPersistence { get; }
		= new("General", nameof(DataMasterEventPersistence), string.Empty, StudioSettingsJsonContext.Default.String);

	// [Device Settings]

	/// <summary>
	/// The device name setting.
	/// </summary>
	public static ScopedSetting<string?> DeviceName { get; }
		= new(DeviceCategory, nameof(DeviceName), defaultValue: string.Empty, StudioSettingsJsonContext.Default.String);

	/// <summary>
	/// The legacy last selected video device ID setting.
	/// </summary>
	public static Setting<string> LegacyLastSelectedVideoDeviceId { get; }
		= new(DeviceCategory, "LastSelectedVideoDeviceId", defaultValue: null, StudioSettingsJsonContext.Default.String);

	/// <summary>The current pending cold boot firmware.</summary>
	public static ScopedSetting<string?> PendingColdBootFirmwareVersion { get; }
		= new(DeviceCategory, nameof(PendingColdBootFirmwareVersion), defaultValue: null, StudioSettingsJsonContext.Default.String);

	/// <summary>The last manually selected navigation key (empty string = auto-select on next load).</summary>
	public static Setting<string?> LastSelectedNavigationKey { get; }
		= new(DeviceCategory, nameof(LastSelectedNavigationKey), defaultValue: null, StudioSettingsJsonContext.Default.String);

	// [Network Settings]

	/// <summary>Gets or sets whether to limit the WebSocket origin.</summary>
	public static Setting<bool> LimitWebSocketOrigin { get; }
		= new(NetworkCategory, nameof(LimitWebSocketOrigin), defaultValue: true, StudioSettingsJsonContext.Default.Boolean);

	// [Capture Settings]

	/// <summary>
	/// The ui list of custom EDIDs to be used for the Camera Link.
	/// </summary>
	public static Setting<IList<EDIDRecord>?> CustomEdidList { get; }
		= new(VideoCategory, nameof(CustomEdidList), defaultValue: [], StudioSettingsJsonContext.Default.IListEDIDRecord);

	// [Advanced Settings]

	/// <summary>The reporting version.</summary>
	public static Setting<bool> ForceReportingAsDevVersion { get; }
		= new("General", nameof(ForceReportingAsDevVersion), defaultValue: false, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Gets or sets a value indicating whether to suspend screensaver in fullscreen.</summary>
	public static Setting<bool> SuspendScreenSaverInFullScreen { get; }
		= new("General", nameof(SuspendScreenSaverInFullScreen), defaultValue: true, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Gets or sets a value indicating whether to suspend screensaver while recording.</summary>
	public static Setting<bool> SuspendScreenSaverWhileRecording { get; }
		= new("General", nameof(SuspendScreenSaverWhileRecording), defaultValue: true, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Gets or sets a value indicating whether to suspend screensaver while app running.</summary>
	public static Setting<bool> SuspendScreenSaverWhileAppRunning { get; }
		= new("General", nameof(SuspendScreenSaverWhileAppRunning), defaultValue: false, StudioSettingsJsonContext.Default.Boolean);

	/// <summary>Gets or sets the user id.</summary>
	public static Setting<string?> UserId { get; }
		= new("General", nameof(UserId), defaultValue: string.Empty, StudioSettingsJsonContext.Default.String);

	/// <summary>
	/// Contains settings for mock devices.
	/// </summary>
	internal static class MockDevices
	{
		/// <summary>The category for mock device settings.</summary>
		public const string MockDeviceCategory = "MockDevices";

		/// <summary>
		/// The stored path is the "MockDevices" category plus the key taken from nameof(Devices),
		/// so renaming this member or moving it to another category leaves entries already saved
		/// under the old path unread. The default is an empty list rather than null, but the
		/// declared type is nullable, so callers reading it still have to handle a null value
		/// coming back from storage. Values are read and written only through the
		/// StudioSettingsJsonContext.Default.IListMockedDevice metadata, so MockedDevice has to
		/// stay registered in that serializer context for this setting to round-trip.
		/// </summary>
		public static Setting<IList<MockedDevice>?> Devices = new(MockDeviceCategory, nameof(Devices), defaultValue: [], StudioSettingsJsonContext.Default.IListMockedDevice);

		/// <summary>
		/// The positional parameters define both the constructor and the properties that
		/// System.Text.Json binds saved entries to, so renaming Title or Type, or changing their
		/// types, can stop previously stored mock devices from loading. As a record it compares by
		/// value, so two entries with the same Title and Type are equal, and nothing here prevents
		/// such duplicates from sitting in the list together.
		/// </summary>
		internal sealed record MockedDevice(string Title, MockedDeviceType Type);
	}
}
