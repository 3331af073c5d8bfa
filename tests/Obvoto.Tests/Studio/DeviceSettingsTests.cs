/*
 * Each test configures the shared device substitute before building the view model under test,
 * since the creators and constructors read the device while they are built. Assertions then check
 * what the view model shows and, through NSubstitute's Received and DidNotReceive, which values it
 * wrote back. Settings come from SettingsTests.Open over an in-memory MockFileSystem, so any value
 * a view model persists can be read back without touching disk. Device members a test leaves
 * unconfigured answer with NSubstitute's defaults, and several tests depend on that to mark a
 * feature unsupported or a write refused.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Globalization;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Models;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.EDID;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Services;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.VideoDevice;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.ViewModels.Settings;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Obvoto.Studio.ViewModels.Settings.Recording;
using Obvoto.Studio.ViewModels.Settings.Video;
using Obvoto.Tests.Shared;
using Xunit;

namespace Obvoto.Tests.Studio;

// A device setting is offered only when the device supports it, shows what the device reports without writing it
// back, writes the user's choice (also when the device reports a value the setting doesn't offer), and returns to the
// device's value when the device refuses. A camera's recording frame rate cap is read back and kept apart from a
// capture card's. HDR input whose hardware tone mapping the device refuses is tone mapped by
// the capture pipeline in software. A capture card's video
// settings fill the page's video section, whose "restore defaults" puts each back to the device default. A camera's
// framing presets follow its slots: choosing one moves the camera (a refused choice keeps the last one), a preset the
// framing has drifted from can be saved again, and names are trimmed to 32 characters. The device model (over
// the native device library) and the dispatcher are substituted; the dispatcher runs what it is given at once.
public class DeviceSettingsTests
{
	/// <summary>
	/// xUnit builds a new instance for every fact, so each test starts with a fresh substitute. An
	/// unconfigured Task&lt;bool&gt; member answers with a completed false, which reads as
	/// "unsupported" or "refused".
	/// </summary>
	private readonly IVideoDeviceModel _device = Substitute.For<IVideoDeviceModel>();
	private readonly IDispatcherQueueWrapper _dispatcher = Substitute.For<IDispatcherQueueWrapper>();

	/// <summary>
	/// Arg.Do invokes the handler inside TryEnqueue itself and Returns(true) reports it as queued.
	/// A setter that marshals its device write through the dispatcher has therefore finished by the
	/// next line, so the asserts need no waiting.
	/// </summary>
	public DeviceSettingsTests() => _dispatcher.TryEnqueue(Arg.Do<DispatcherQueueHandler>(callback => callback())).Returns(true);

	[Fact]
	public async Task ColorRange_IsOfferedWhenSupported_WritesTheChoice_AndFallsBackWhenRefused()
	{
		// Support has not been configured yet, so IsColorRangeSupportedAsync answers false and
		// TryCreateAsync yields null rather than a setting.
		Assert.Null(await ColorRangeSettingViewModel.TryCreateAsync(_device, _dispatcher, Substitute.For<IAudioVideoState>()));
		_device.IsColorRangeSupportedAsync().Returns(true);
		_device.GetColorRangeAsync().Returns(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_BYPASS);
		// Only the write of EXPAND succeeds; a SHRINK write falls back to the substitute's false,
		// which is the refusal this test exercises.
		_device.SetColorRangeAsync(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND).Returns(true);

		var colorRange = (await ColorRangeSettingViewModel.TryCreateAsync(_device, _dispatcher, Substitute.For<IAudioVideoState>()))!;
		Assert.Equal(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_BYPASS, colorRange.SelectedColorRange!.Value);
		// INVALID is something the device may report, but it is never offered as a choice.
		Assert.DoesNotContain(colorRange.ColorRanges, option => option.Value == EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_INVALID);

		colorRange.SelectedColorRange = colorRange.ColorRanges.Single(option => option.Value == EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND);
		// The device now reports EXPAND, so when the SHRINK write below is refused, re-reading the
		// device gives EXPAND as the value to return to.
		_device.GetColorRangeAsync().Returns(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND);
		colorRange.SelectedColorRange = colorRange.ColorRanges.Single(option => option.Value == EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_SHRINK);

		await _device.Received(1).SetColorRangeAsync(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND);
		await _device.Received(1).SetColorRangeAsync(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_SHRINK);
		// BYPASS was only read and shown at creation; displaying the device's value never writes
		// it back.
		await _device.DidNotReceive().SetColorRangeAsync(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_BYPASS);
		// After the refused SHRINK write, the selection shows the device's EXPAND and not the
		// user's choice.
		Assert.Equal(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND, colorRange.SelectedColorRange!.Value);
	}

	[Fact]
	public async Task ColorRange_WritesTheFirstChoice_WhenTheDeviceReportsARangeNotOffered()
	{
		_device.IsColorRangeSupportedAsync().Returns(true);
		// The device reports a range that is not among the options, so no option matches and the
		// selection starts out null.
		_device.GetColorRangeAsync().Returns(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_INVALID);
		var colorRange = (await ColorRangeSettingViewModel.TryCreateAsync(_device, _dispatcher, Substitute.For<IAudioVideoState>()))!;
		Assert.Null(colorRange.SelectedColorRange);

		// Leaving a null selection still counts as a change, so this first choice is written.
		colorRange.SelectedColorRange = colorRange.ColorRanges.Single(option => option.Value == EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND);

		await _device.Received(1).SetColorRangeAsync(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_EXPAND);
	}

	[Fact]
	public async Task HdrInput_WhoseHardwareTonemappingTheDeviceRefuses_IsTonemappedInSoftware()
	{
		_device.Info.Returns(new VideoDeviceInfo("card-1", "Game Capture 4K X", EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K_X, "SN1", "", 0, 0, default, "", ""));
		_device.Connection.Returns(new DeviceConnection(NullLogger.Instance));
		_device.IsInitialized.Returns(true);
		_device.IsHDRTonemappingSupportedAsync().Returns(true);
		// The device refuses to enable hardware tone mapping, which is the condition that sends
		// the tone mapping to software.
		_device.SetIsHDRTonemappingEnabledAsync(true).Returns(false);
		var settings = SettingsTests.Open(new MockFileSystem());
		var notificationCenter = Substitute.For<INotificationCenterModel>();
		notificationCenter.Notifications.Returns([]);
		var card = new VideoDeviceViewModel(_device, _dispatcher, Substitute.For<ITaskWrapper>(), Substitute.For<ILocalizationManager>(), new NotificationCenterViewModel(notificationCenter), null!,
			settings, Substitute.For<IEDIDModelFactory>(), Substitute.For<IYearlyStatisticsRecorder>(), Substitute.For<IRegionalSettingsProvider>());
		var capture = Substitute.For<IMediaCaptureService>();
		// The lambdas hand the view model the capture substitute and the id "card-1", which
		// matches the id in the device info above.
		var tonemapping = new TonemappingViewModel(card, Substitute.For<IRecordingsModel>(), settings, () => true, () => capture, () => "card-1", NullLogger.Instance);

		await tonemapping.ApplyStateAsync(isHdrRecordingEnabled: false);

		await capture.Received(1).SetInputAlreadyTonemappedAsync(false);
		// Both calls are needed: the capture is told that the input is not already tone mapped,
		// and software tone mapping is switched on.
		await capture.Received(1).SetSoftwareTonemappingEnabledAsync(true);
	}

	[Fact]
	public async Task ACaptureCardsVideoSettings_FillTheVideoSection_AndRestoreToTheirDefaults()
	{
		_device.Info.Returns(new VideoDeviceInfo("card-1", "Game Capture 4K X", EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_4K_X, "SN1", "", 0, 0, default, "", ""));
		_device.IsColorRangeSupportedAsync().Returns(true);
		_device.IsEDIDModeSupportedAsync().Returns(true);
		_device.GetEDIDModeAsync().Returns(EGAVDS_EDID_MODE.EGAVDS_EDID_MODE_DISPLAY);
		_device.GetDefaultEDIDAsync().Returns(EDIDRecord.Empty());
		// An empty default EDID and an empty custom list are enough for the EDID mode and custom
		// EDID settings to be created.
		_device.GetCustomEDIDListAsync().Returns(new List<EDIDRecord>());
		var settings = SettingsTests.Open(new MockFileSystem());
		var video = await VideoSettingCategoryViewModel.CreateSettingsAsync(_device, _dispatcher, Substitute.For<IEDIDModelFactory>(), Substitute.For<IYearlyStatisticsRecorder>(),
			Substitute.For<IAudioVideoState>(), settings, Substitute.For<ILocalizationManager>(), Substitute.For<IRegionalSettingsProvider>());
		// The page view model is disposable, hence using.
		using var page = new DeviceSettingCategoryViewModel(supportsAudioSettings: false, settings, "card-1");

		page.SetVideoSettings(video);
		await page.RestoreVideoDefaultsCommand.ExecuteAsync(null);

		// VRR is missing from this list because RequiresVRRSwitchAsync stays unconfigured and
		// answers false.
		Assert.Equal([typeof(ColorRangeSettingViewModel), typeof(EDIDModeSettingViewModel), typeof(CustomEDIDSettingViewModel)], video.Select(setting => setting.GetType()));
		Assert.Equal([CaptureSettingSectionKind.Video], page.VisibleSections.Select(section => section.Kind));
		await _device.Received(1).SetColorRangeAsync(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_BYPASS);
		// The restore writes AUTO_ONCE even though the device reported DISPLAY, and BYPASS for the
		// color range.
		await _device.Received(1).SetEDIDModeAsync(EGAVDS_EDID_MODE.EGAVDS_EDID_AUTO_ONCE);
	}

	[Fact]
	public async Task ACaptureCardThatNeedsTheVrrSwitch_ListsItsVrrMode_AndWritesTheChoice()
	{
		_device.RequiresVRRSwitchAsync().Returns(true);
		_device.GetEDIDVRRModeAsync().Returns(EGAVDS_EDID_VRR_MODE.EGAVDS_EDID_VRR_MODE_AUTO);
		_device.SetEDIDVRRModeAsync(EGAVDS_EDID_VRR_MODE.EGAVDS_EDID_VRR_MODE_OFF).Returns(true);
		var video = await VideoSettingCategoryViewModel.CreateSettingsAsync(_device, _dispatcher, Substitute.For<IEDIDModelFactory>(), Substitute.For<IYearlyStatisticsRecorder>(),
			Substitute.For<IAudioVideoState>(), SettingsTests.Open(new MockFileSystem()), Substitute.For<ILocalizationManager>(), Substitute.For<IRegionalSettingsProvider>());

		// Color range and EDID mode are unconfigured, so they are unsupported here, and the VRR
		// setting is the only entry.
		var vrr = Assert.IsType<VRRModeSettingViewModel>(Assert.Single(video));
		vrr.SelectedMode = vrr.Modes.Single(mode => mode.Value == EGAVDS_EDID_VRR_MODE.EGAVDS_EDID_VRR_MODE_OFF);

		await _device.Received(1).SetEDIDVRRModeAsync(EGAVDS_EDID_VRR_MODE.EGAVDS_EDID_VRR_MODE_OFF);
	}

	[Fact]
	public void ACamerasRecordingFramerateCap_IsReadBack_AndLeavesTheCaptureCardCapAlone()
	{
		_device.Info.Returns(new VideoDeviceInfo("cam-1", "Facecam MK.2", EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_MK2, "SN1", "", 0, 0, default, "", "", IsCameraDevice: true));
		// The camera flag is set both in the info record and on the IsCameraDevice property,
		// because code may read either one.
		_device.IsCameraDevice.Returns(true);
		// A real RecordingsModel stores the cap in the settings, so the assertions below read back
		// what the view model wrote.
		var recordings = new RecordingsModel(SettingsTests.Open(new MockFileSystem()), TimeProvider.System, Substitute.For<ILauncherWrapper>(), Substitute.For<IFileSystemEx>(),
			Substitute.For<IEnvironmentWrapper>(), Substitute.For<IThumbnailProvider>(), Substitute.For<IMediaFoundationInfo>(), NullLogger<RecordingsModel>.Instance);
		using var cap = new RecordingMaxFramerateSettingViewModel(_device, _dispatcher, recordings, null!, Substitute.For<IObvotoLinkService>());

		cap.SelectedMaxFramerate = cap.MaxFramerates.Single(option => option.Value == RecordingMaxFramerate.Fps30);

		Assert.Equal(RecordingMaxFramerate.Fps30, cap.SelectedMaxFramerate.Value);
		Assert.Equal(RecordingMaxFramerate.Fps30, recordings.GetRecordingsMaxFramerate("cam-1", isCameraDevice: true));
		// Asking for the same id as a non-camera device returns Fps144, the value in this fresh
		// store, which shows the camera write went to a separate key.
		Assert.Equal(RecordingMaxFramerate.Fps144, recordings.GetRecordingsMaxFramerate("cam-1", isCameraDevice: false));
	}

	[Fact]
	public async Task FramingPresets_MoveTheCamera_CanBeSavedAgainOnceTheFramingDrifts_AndKeepShortNames()
	{
		// Builds an enabled slider property with the given value, range and step; min is passed in
		// two positions.
		CameraUiProperty Slider(CAMERA_UVC_PROPERTY_ID id, double value, double min, double max, double step) =>
			new(id, true, CAMERA_UI_UNIT.CAMERA_UI_UNIT_NONE, value, min, max, min, [], [], stepSize: step);
		// The sliders report zoom 2 in 1 to 4, pan 5 in -10 to 10 and tilt 0.
		_device.Camera_GetUVCPropertyUIAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_ZOOM).Returns(Slider(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_ZOOM, 2, 1, 4, 0.1));
		_device.Camera_GetUVCPropertyUIAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_PAN).Returns(Slider(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_PAN, 5, -10, 10, 1));
		_device.Camera_GetUVCPropertyUIAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_TILT).Returns(Slider(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_TILT, 0, -10, 10, 1));
		_device.Camera_HasFramePresetsAsync().Returns(true);
		// Every slot answers as an unnamed preset holding 1, 0, 0, except where a more specific
		// setup below overrides it.
		_device.Camera_GetFramePresetAsync(Arg.Any<int>()).Returns(call => new CameraFramePreset(call.Arg<int>(), true, 1, 0, 0, ""));
		// Slot 0 holds 2, 5, 0, the same numbers as the slider values, under the name "Desk".
		_device.Camera_GetFramePresetAsync(0).Returns(new CameraFramePreset(0, true, 2, 5, 0, "Desk"));
		_device.Camera_GetSelectedFramePresetIndexAsync().Returns(-1);
		// No preset is reported as selected (-1), but the PTZ lookup matches slot 0, so the view
		// model starts on slot 0 and not dirty.
		_device.Camera_GetFramePresetIndexFromPTZAsync().Returns(0);
		// Only slot 1 can be selected and saved; slot 2's selection falls back to false, so it is
		// refused and slot 1 stays selected.
		_device.Camera_SetFramePresetAsync(1).Returns(true);
		_device.Camera_SaveFramePresetAsync(1).Returns(true);
		_device.Camera_SetFramePresetNameAsync(Arg.Any<int>(), Arg.Any<string>()).Returns(true);
		var framing = (await FrameSettingGroupViewModel.TryCreateAsync(_device, _dispatcher, Substitute.For<IYearlyStatisticsRecorder>(), Substitute.For<IAudioVideoState>(),
			SettingsTests.Open(new MockFileSystem()), Substitute.For<ILocalizationManager>()))!;
		var presets = framing.FramePresetsVm!;
		Assert.Equal((0, "Desk", false), (presets.SelectedIndex, presets.Presets[0].Name, presets.IsDirty));

		Assert.True(await presets.SelectPresetAsync(1));
		Assert.False(await presets.SelectPresetAsync(2));
		Assert.Equal(1, presets.SelectedIndex);
		// The sliders still report 2, 5, 0 while slot 1 holds 1, 0, 0, so the preset is reported
		// as drifted.
		Assert.True(presets.IsDirty);
		// After the save, the device reports slot 1 with the current framing, so the recheck finds
		// no drift.
		_device.Camera_GetFramePresetAsync(1).Returns(new CameraFramePreset(1, true, 2, 5, 0, ""));
		await presets.SavePresetCommand.ExecuteAsync(null);
		Assert.False(presets.IsDirty);

		// The name is trimmed before it is cut. Without the trim, the two leading spaces would
		// take up 2 of the 32 characters, and the stored name would end in "the whole studio"
		// instead.
		await presets.RenameSelectedPresetCommand.ExecuteAsync("  Wide shot of the whole studio and the desk  ");
		await _device.Received(1).Camera_SetFramePresetNameAsync(1, "Wide shot of the whole studio an");
		Assert.Equal("Wide shot of the whole studio an", presets.Presets[1].Name);
	}
}
