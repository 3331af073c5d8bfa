using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels;

namespace Obvoto.Studio.Models.AudioVideoInfo;

/// <summary>
/// The formats of one device session: what the source offers, what the preview shows, and the
/// recording format derived from the preview, the input signal and the device's recording
/// settings (maximum resolution and frame rate, HDR, codec and quality).
/// </summary>
internal sealed class AudioVideoInfoModel : IAudioVideoInfoModel, IDisposable
{
    private readonly IRecordingsModel _recordingsModel;
    private readonly AudioVideoInfoScopeContext _scopeContext;
    private IReadOnlyList<VideoPreviewInfoModel> _availableFormats = [];
    private VideoPreviewInfoModel? _overriddenPreviewFormat;
    private bool _forcePreviewFormatForRecording;
    private Fraction? _hdrFramerateLimit;

    public AudioVideoInfoModel(IRecordingsModel recordingsModel, AudioVideoInfoScopeContext scopeContext)
    {
        _recordingsModel = recordingsModel;
        _scopeContext = scopeContext;
        _recordingsModel.RecordingFormatSettingChanged += OnRecordingFormatSettingChanged;
    }

    public event EventHandler? InfoChanged;

    public VideoPreviewInfoModel VideoPreviewInfo => _overriddenPreviewFormat ?? GetBestAvailablePreviewInfo();

    public RecordingInfoModel RecordingInfo => CreateRecordingInfo();

    public IReadOnlyList<VideoPreviewInfoModel> AvailableVideoPreviewFormats => _availableFormats;

    public VideoDeviceCapabilities? VideoDeviceCapabilities { get; private set; }

    public InputSignalStatusModel? InputSignalStatus { get; private set; }

    public OutputSignalStatusModel? OutputSignalStatus { get; private set; }

    public bool IsStreaming { get; private set; }

    public string DeviceId => _scopeContext.VideoDevice?.Id ?? string.Empty;

    private bool IsCameraDevice => _scopeContext.VideoDevice?.Model.IsCameraDevice ?? false;

    /// <summary>
    /// The offered format closest to the input signal: HDR formats only for an HDR signal, then
    /// the largest not above the signal, then the fastest not above the signal's frame rate.
    /// Without a signal the largest and fastest offered format is taken.
    /// </summary>
    public VideoPreviewInfoModel GetBestAvailablePreviewInfo()
    {
        if (_availableFormats.Count == 0)
        {
            return null!;
        }

        IEnumerable<VideoPreviewInfoModel> candidates = _availableFormats;
        if (InputSignalStatus is { HasSignal: true } signal)
        {
            var matchingColorSpace = _availableFormats.Where(f => f.IsHdr == signal.IsHDR).ToList();
            if (matchingColorSpace.Count > 0)
            {
                candidates = matchingColorSpace;
            }

            var notLarger = candidates.Where(f => f.Format.Height <= signal.Format.Height).ToList();
            if (notLarger.Count > 0)
            {
                candidates = notLarger;
            }

            var signalFramerate = signal.Format.Framerate.ToDecimal();
            var notFaster = candidates.Where(f => f.Format.Framerate.ToDecimal() <= signalFramerate).ToList();
            if (signalFramerate > 0 && notFaster.Count > 0)
            {
                candidates = notFaster;
            }
        }

        return candidates
            .OrderByDescending(f => f.Format.Height)
            .ThenByDescending(f => f.Format.Framerate.ToDecimal())
            .First();
    }

    /// <summary>
    /// The distinct sizes and frame rates offered, largest first.
    /// </summary>
    public IReadOnlyList<VideoFormat> GetSelectableCameraFormats() =>
        _availableFormats
            .Select(f => f.Format)
            .DistinctBy(f => (f.Width, f.Height, f.Framerate.ToDecimal()))
            .OrderByDescending(f => f.Height)
            .ThenByDescending(f => f.Width)
            .ThenByDescending(f => f.Framerate.ToDecimal())
            .ToList();

    public void SetAvailableVideoPreviewFormats(IReadOnlyList<VideoPreviewInfoModel> formats, bool refresh = true)
    {
        _availableFormats = formats;
        // An override that the source no longer offers is dropped.
        if (_overriddenPreviewFormat is not null && !formats.Contains(_overriddenPreviewFormat))
        {
            _overriddenPreviewFormat = null;
        }

        RefreshIf(refresh);
    }

    public void SetVideoDeviceCapabilities(VideoDeviceCapabilities capabilities, bool refresh = true)
    {
        VideoDeviceCapabilities = capabilities;
        RefreshIf(refresh);
    }

    public void SetInputSignalStatus(InputSignalStatusModel? status, bool refresh = true)
    {
        InputSignalStatus = status;
        RefreshIf(refresh);
    }

    public void SetOutputSignalStatus(OutputSignalStatusModel? status, bool refresh = true)
    {
        OutputSignalStatus = status;
        RefreshIf(refresh);
    }

    public void SetIsStreaming(bool isStreaming, bool refresh = true)
    {
        IsStreaming = isStreaming;
        RefreshIf(refresh);
    }

    /// <summary>
    /// Caps the recording frame rate while HDR is recorded; null lifts the cap.
    /// </summary>
    public void SetHdrFramerateLimit(Fraction? limit, bool refresh = true)
    {
        _hdrFramerateLimit = limit;
        RefreshIf(refresh);
    }

    public void Refresh() => InfoChanged?.Invoke(this, EventArgs.Empty);

    public void OverrideVideoPreviewFormat(VideoPreviewInfoModel format, bool forcePreviewFormatForRecording)
    {
        // Handing back the format already shown changes nothing and raises no event.
        if (ReferenceEquals(format, _overriddenPreviewFormat) && forcePreviewFormatForRecording == _forcePreviewFormatForRecording)
        {
            return;
        }

        SynchronizeVideoPreviewFormat(format, forcePreviewFormatForRecording);
        Refresh();
    }

    public void SynchronizeVideoPreviewFormat(VideoPreviewInfoModel format, bool forcePreviewFormatForRecording)
    {
        _overriddenPreviewFormat = format;
        _forcePreviewFormatForRecording = forcePreviewFormatForRecording;
    }

    public void Dispose() => _recordingsModel.RecordingFormatSettingChanged -= OnRecordingFormatSettingChanged;

    private void RefreshIf(bool refresh)
    {
        if (refresh)
        {
            Refresh();
        }
    }

    private void OnRecordingFormatSettingChanged(object? sender, EventArgs e) => Refresh();

    private RecordingInfoModel CreateRecordingInfo()
    {
        var deviceId = DeviceId;
        var preset = _recordingsModel.GetRecordingsQualityPreset(deviceId);
        var qualityMode = _recordingsModel.GetRecordingQualityMode(deviceId);
        var encodingFormat = _recordingsModel.GetEncodingFormat(deviceId);
        var preview = VideoPreviewInfo;

        if (_forcePreviewFormatForRecording && preview is not null)
        {
            return new RecordingInfoModel(preview.Format, preview.IsHdr, encodingFormat, preset, qualityMode);
        }

        // The source of the recording is the input signal when there is one, else the preview.
        VideoFormat source = InputSignalStatus is { HasSignal: true } signal ? signal.Format : preview?.Format ?? default;
        bool isHdr = _recordingsModel.GetIsHdrEnabled(deviceId)
            && (InputSignalStatus?.IsHDR ?? preview?.IsHdr ?? false);

        // The height is capped by the maximum resolution setting, the width follows the aspect.
        uint maxHeight = _recordingsModel.GetMaximumResolution(deviceId).ToHeight();
        Fraction framerate = source.Framerate;
        var maxFramerateSetting = _recordingsModel.GetRecordingsMaxFramerate(deviceId, IsCameraDevice);
        if (!maxFramerateSetting.IsMax() && framerate.ToDecimal() > maxFramerateSetting.ToFraction().ToDecimal())
        {
            framerate = maxFramerateSetting.ToFraction();
        }

        if (isHdr && VideoDeviceCapabilities is { } capabilities)
        {
            // HDR is recorded in the largest HDR mode the device has for this frame rate.
            var maxHdr = capabilities.GetMaxHdrCaptureFormatForFramerate(framerate.ToDecimal());
            if (maxHdr == default)
            {
                isHdr = false;
            }
            else
            {
                maxHeight = Math.Min(maxHeight, maxHdr.Height);
                if (framerate.ToDecimal() > maxHdr.Framerate.ToDecimal())
                {
                    framerate = maxHdr.Framerate;
                }
            }
        }

        if (isHdr && _hdrFramerateLimit is { } limit && framerate.ToDecimal() > limit.ToDecimal())
        {
            framerate = limit;
        }

        uint height = source.Height == 0 ? maxHeight : Math.Min(source.Height, maxHeight);
        uint width = source.Height == 0
            ? height * 16 / 9
            : (uint)((ulong)source.Width * height / source.Height);
        // Encoders want even sizes.
        width &= ~1u;
        height &= ~1u;

        return new RecordingInfoModel(new VideoFormat(width, height, framerate), isHdr, encodingFormat, preset, qualityMode);
    }
}
