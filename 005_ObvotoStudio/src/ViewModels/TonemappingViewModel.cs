/*
 * Chooses and applies hardware and software tonemapping for the current video device, and decides
 * whether to warn that an HDR recording was capped below its input. Collaborators are injected,
 * and HDR input state, the capture service and the device id are read through delegates at call
 * time. The selected mode is loaded from settings at construction. Changing the mode saves it and
 * re-runs ApplyStateAsync without awaiting it. ApplyStateAsync rechecks device initialization
 * after its awaits, since the device can go away mid-call, and ends by publishing a status text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Services;
using Obvoto.Studio.Ui.Converters;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels;

internal sealed partial class TonemappingViewModel : ObservableObject
{
    private readonly VideoDeviceViewModel _videoDevice;
    private readonly IRecordingsModel _recordings;
    private readonly ISettingsService _settings;
    /// <summary>
    /// These three delegates are invoked on each ApplyStateAsync call rather than read once, so
    /// each apply sees the current input, capture service and device.
    /// </summary>
    private readonly Func<bool> _isInputHdrProvider;
    private readonly Func<IMediaCaptureService?> _mediaCaptureProvider;
    private readonly Func<string> _currentDeviceIdProvider;
    private readonly ILogger _log;

    public TonemappingMode[] TonemappingModes { get; } = Enum.GetValues<TonemappingMode>();

    [ObservableProperty]
    public partial string EffectiveTonemappingStateText { get; set; } = string.Empty;

    [ObservableProperty]
    public partial TonemappingMode? SelectedTonemappingMode { get; set; } = TonemappingMode.Auto;

    public TonemappingViewModel(
        VideoDeviceViewModel videoDevice,
        IRecordingsModel recordings,
        ISettingsService settings,
        Func<bool> isInputHdrProvider,
        Func<IMediaCaptureService?> mediaCaptureProvider,
        Func<string> currentDeviceIdProvider,
        ILogger log)
    {
        _videoDevice = videoDevice;
        _recordings = recordings;
        _settings = settings;
        _isInputHdrProvider = isInputHdrProvider;
        _mediaCaptureProvider = mediaCaptureProvider;
        _currentDeviceIdProvider = currentDeviceIdProvider;
        _log = log;

        // If the stored mode differs from the Auto default, this assignment fires
        // OnSelectedTonemappingModeChanged, which writes the value back to settings and starts an
        // apply.
        SelectedTonemappingMode = _settings.Get<TonemappingMode>(Configuration.Settings.TonemappingModeOverride);
    }

    public async Task ApplyStateAsync(
        bool isHdrRecordingEnabled,
        [CallerMemberName]
        string caller = "")
    {
        IVideoDeviceModel model = _videoDevice.Model;

        if (!model.IsInitialized)
        {
            _log.LogDebug("ApplyStateAsync skipped - device is not initialized (caller: {Caller})", caller);
            return;
        }

        if (!await model.IsHDRTonemappingSupportedAsync())
        {
            _log.LogDebug("ApplyStateAsync skipped - device does not support HDR tonemapping (caller: {Caller})", caller);
            EffectiveTonemappingStateText = "Device does not support tonemapping";
            return;
        }

        bool isInputHdr = _isInputHdrProvider();
        IMediaCaptureService? mediaCapture = _mediaCaptureProvider();
        // With no capture service available, the display is treated as SDR.
        bool isDisplayHdr = mediaCapture?.IsDisplayHdr ?? false;

        _log.LogDebug(
            "ApplyStateAsync called by {Caller}: HdrRecording={HdrRecording}, InputHdr={InputHdr}, DisplayHdr={DisplayHdr}, ModeOverride={Override}",
            caller,
            isHdrRecordingEnabled,
            isInputHdr,
            isDisplayHdr,
            SelectedTonemappingMode);

        TonemappingState state = TonemappingPolicy.DetermineTonemappingState(
            isHdrRecordingEnabled,
            isInputHdr,
            isDisplayHdr,
            SelectedTonemappingMode.GetValueOrDefault());

        // Checked again because the device can become uninitialized while the support query above
        // is awaited.
        if (!model.IsInitialized)
        {
            _log.LogDebug("ApplyStateAsync aborted - device was uninitialized before tonemapping could be applied (caller: {Caller})", caller);
            return;
        }

        _log.LogInformation(
            "Applying tonemapping state: HW={HwTm}, SW={SwTm} (caller: {Caller})",
            state.IsHardwareTonemappingEnabled,
            state.IsSoftwareTonemappingEnabled,
            caller);

        // A false result while the device is still initialized counts as a refusal and continues,
        // letting software tonemapping take over below; false with the device gone aborts.
        bool isHardwareTonemappingEnabled = await model.SetIsHDRTonemappingEnabledAsync(state.IsHardwareTonemappingEnabled);
        if (!isHardwareTonemappingEnabled && !model.IsInitialized)
        {
            _log.LogDebug("ApplyStateAsync aborted - device became unavailable while applying hardware tonemapping (caller: {Caller})", caller);
            return;
        }

        // The capture service is told whether the device took the requested hardware mapping, and
        // the software flag is set after it, taking over when requested hardware mapping was refused.
        if (mediaCapture is not null)
        {
            // Example: the state asks for hardware only and the device returns false, so
            // input-already-tonemapped is false and software tonemapping is switched on.
            await mediaCapture.SetInputAlreadyTonemappedAsync(state.IsHardwareTonemappingEnabled && isHardwareTonemappingEnabled);
            await mediaCapture.SetSoftwareTonemappingEnabledAsync(
                state.IsSoftwareTonemappingEnabled || (state.IsHardwareTonemappingEnabled && !isHardwareTonemappingEnabled));
        }

        // The text shows the requested policy state, not whether the device actually accepted
        // hardware tonemapping.
        EffectiveTonemappingStateText = CreateEffectiveStateText(state, isInputHdr, isDisplayHdr);
    }

    /// <summary>
    /// Returns true with a localized resolution name in two cases. Either the recording height was
    /// cut to at most the device's HDR maximum for the input frame rate while the input or selected
    /// limit exceeds that maximum, or the input frame rate exceeds the HDR format's rate at
    /// unchanged height.
    /// </summary>
    internal static (bool ShowNotification, string ResolutionName) ShouldShowHdrResolutionLimitedNotification(
        RecordingInfoModel? recordingInfo,
        bool hasSignal,
        VideoFormat inputFormat,
        bool isHdrEnabled,
        Resolution selectedMaxResolution,
        VideoDeviceCapabilities deviceCapabilities,
        ILocalizationManager localizationManager)
    {
        // Missing recording info, no signal, HDR disabled or a non-HDR recording means there is
        // nothing to report.
        if (recordingInfo is null || !hasSignal || !isHdrEnabled || !recordingInfo.IsHDR)
        {
            return (false, string.Empty);
        }

        VideoFormat maxHdrFormat = deviceCapabilities.GetMaxHdrCaptureFormatForFramerate((decimal)inputFormat.Framerate);
        // A default format means the device has no HDR capture format for this frame rate, so no
        // limit can be compared.
        if (maxHdrFormat == default)
        {
            return (false, string.Empty);
        }

        uint selectedMaxHeight = selectedMaxResolution.ToHeight();
        VideoFormat effectiveFormat = recordingInfo.VideoFormat;
        uint inputHeight = inputFormat.Height;
        uint maxHdrHeight = maxHdrFormat.Height;

        // Example: input 2160, HDR maximum 1440, recording 1440. Then 1440 < 2160 and 1440 <=
        // 1440, and the input is above the maximum, so the notice shows with the 1440 name.
        bool isAutoResWithHigherInput = inputHeight > maxHdrHeight || selectedMaxHeight > maxHdrHeight;

        // Example: 120 fps input against an HDR maximum format of 60 fps, with the recording at
        // the input height, takes the second branch.
        bool isHighFpsSameResolution = inputFormat.Framerate > maxHdrFormat.Framerate;

        if ((effectiveFormat.Height < inputHeight && effectiveFormat.Height <= maxHdrHeight && isAutoResWithHigherInput)
            || (isHighFpsSameResolution && effectiveFormat.Height == inputHeight))
        {
            string resolutionName = Converter.LocalizeResolution(effectiveFormat, localizationManager);
            return (true, resolutionName);
        }

        return (false, string.Empty);
    }

    private static string CreateEffectiveStateText(
        TonemappingState state,
        bool isInputHdr,
        bool isDisplayHdr)
    {
        return $"HW TM: {(state.IsHardwareTonemappingEnabled ? "ON" : "OFF")}\n"
            + $"SW TM: {(state.IsSoftwareTonemappingEnabled ? "ON" : "OFF")}\n"
            + $"Input: {(isInputHdr ? "HDR" : "SDR")}\n"
            + $"Display: {(isDisplayHdr ? "HDR" : "SDR")}";
    }

    /// <summary>
    /// A null selection is never stored. It is replaced with the saved mode, and that assignment
    /// re-enters this handler with a value, which saves it back and applies.
    /// </summary>
    partial void OnSelectedTonemappingModeChanged(TonemappingMode? value)
    {
        if (!value.HasValue)
        {
            SelectedTonemappingMode = _settings.Get<TonemappingMode>(Configuration.Settings.TonemappingModeOverride);
            return;
        }

        _settings.Set(Configuration.Settings.TonemappingModeOverride, value.Value);
        // The task is discarded, so this handler returns before the apply finishes. The HDR
        // recording flag comes from the recordings model for the current device id.
        _ = ApplyStateAsync(_recordings.GetIsHdrEnabled(_currentDeviceIdProvider()));
    }
}
