/*
 * Wraps an HID device as a Voxara device: each setting is read or written through an HID feature
 * report chosen by report ID, and unsolicited input reports from the device are turned into typed
 * events. Every read asks for a report of up to 4096 bytes, checks a minimum length, parses fixed
 * offsets starting at byte 1, and logs and returns null when the report is missing or too short.
 * Every write builds a buffer whose byte 0 stays 0x00, fills the fields from offset 1, sends it,
 * logs on failure and returns the success flag. Booleans use per-report encodings (mute and
 * top-LED "on" as 0x00, orientation and murals as 0x01), which the getters, setters and event
 * handler apply alike. The constructor may block on a serial-number query and then subscribes to
 * input reports; Dispose only removes that subscription.
 */
using System.Text;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Hid;

namespace Obvoto.WaveLink.AppLogic.Models.Hid;

internal sealed class VoxaraDeviceModel : IVoxaraDeviceModel, IDisposable
{
    /// <summary>
    /// Size requested for every feature-report read; parsers only look at the first 3 to 19 bytes,
    /// so any extra bytes in the response are ignored.
    /// </summary>
    private const int FeatureReportBufferSize = 4096;

    /// <summary>
    /// IDs found in byte 0 of device-initiated input reports; OnInputReportReceived picks an event
    /// from this byte and takes the value from byte 1. Several equal a get ID below (0x44, 0x51,
    /// 0x61, 0x81, 0xC3).
    /// </summary>
    private static class InputReportId
    {
        public const byte MicVolume = 0x02;
        public const byte HeadphoneVolume = 0x03;
        public const byte BalanceModeVolume = 0x04;
        public const byte MicMode = 0x05;
        public const byte DisplayOrientation = 0x44;
        public const byte ColorMode = 0x51;
        public const byte MultiColorEffect = 0x61;
        public const byte SingleColorMode = 0x81;
        public const byte MicMuteState = 0xA0;
        public const byte MuralsState = 0xC3;
    }

    /// <summary>
    /// Feature-report IDs. Most settings use separate IDs for reading and writing, e.g. mic volume
    /// is read with 0x11 and written with 0x12, so a get ID must never be passed to a setter.
    /// </summary>
    private static class ReportId
    {
        public const byte GetMicVolume = 0x11;
        public const byte SetMicVolume = 0x12;
        public const byte GetHeadphoneVolume = 0x21;
        public const byte SetHeadphoneVolume = 0x22;
        public const byte GetBalanceModeVolume = 0x31;
        public const byte SetBalanceModeVolume = 0x32;
        public const byte GetMicMode = 0x41;
        public const byte SetMicMode = 0x42;
        public const byte SetDisplayOrientation = 0x43;
        public const byte GetDisplayOrientation = 0x44;
        public const byte GetColorMode = 0x51;
        public const byte SetColorMode = 0x52;
        public const byte SetExtraColorDataSend = 0x53;
        public const byte GetExtraColorReceiveData = 0x54;
        public const byte GetMultiColorEffect = 0x61;
        public const byte SetMultiColorEffect = 0x62;
        public const byte SetWaterColor = 0x74;
        public const byte SetShiftColor = 0x75;
        public const byte SetColorPulse = 0x76;
        public const byte GetWaterColor = 0x78;
        public const byte GetShiftColor = 0x79;
        public const byte GetColorPulse = 0x7A;
        public const byte GetSingleColorModeNumber = 0x81;
        public const byte SetSingleColorModeParameter = 0x82;
        public const byte SetSingleColorModeNumber = 0x83;
        public const byte GetSingleColorModeParameter = 0x84;
        public const byte SetDemoLedColors = 0x92;
        public const byte GetDemoLedColors = 0x93;
        public const byte SetColorId = 0x96;
        public const byte GetColorId = 0x97;
        public const byte GetMicMuteState = 0xA1;
        public const byte SetMicMuteState = 0xA2;
        public const byte SetTopRgbLedBrightness = 0xA3;
        public const byte GetTopRgbLedBrightness = 0xA4;
        public const byte SetTopRgbLedColor = 0xA5;
        public const byte GetTopRgbLedColor = 0xA6;
        public const byte GetHardwareVersion = 0xB1;
        public const byte GetSoftwareVersion = 0xB2;
        public const byte GetMcuVersion = 0xB3;
        public const byte GetSerialNumber = 0xC1;
        public const byte GetMuralsState = 0xC3;
        public const byte FactoryReset = 0xFE;
    }

    private readonly IHidDeviceModel _hid;
    private readonly ILogger<VoxaraDeviceModel> _logger;
    /// <summary>
    /// Makes Dispose idempotent so the handler is detached only once.
    /// </summary>
    private bool _disposed;

    public string DeviceId { get; }
    public string Name { get; }
    public string ContainerId { get; }
    public string SerialNumber { get; private set; }
    public bool IsOpen => _hid.IsOpen;

    public event EventHandler<byte>? MicVolumeChanged;
    public event EventHandler<byte>? HeadphoneVolumeChanged;
    public event EventHandler<byte>? BalanceModeVolumeChanged;
    public event EventHandler<VoxaraMicMode>? MicModeChanged;
    public event EventHandler<bool>? MicMuteChanged;
    public event EventHandler<byte>? ColorModeChanged;
    public event EventHandler<byte>? MultiColorEffectChanged;
    public event EventHandler<byte>? SingleColorModeChanged;
    public event EventHandler<bool>? DisplayDirectionChanged;
    public event EventHandler<bool>? MuralsStateChanged;

    public VoxaraDeviceModel(IHidDeviceModel hid, ILogger<VoxaraDeviceModel> logger)
    {
        _hid = hid;
        _logger = logger;
        DeviceId = hid.DeviceId;
        Name = hid.Name;
        ContainerId = hid.ContainerId;
        // When the HID layer reports no serial, the serial feature report is queried
        // synchronously, blocking the constructor until it completes; if that query fails,
        // GetSerialNumberAsync returns null and that null is what gets stored.
        SerialNumber = !string.IsNullOrEmpty(hid.SerialNumber) ? hid.SerialNumber : GetSerialNumberAsync().GetAwaiter().GetResult();
        // Subscribed after the serial lookup, so no change events fire while the constructor is
        // still running.
        _hid.InputReportReceived += OnInputReportReceived;
    }

    public Task<bool> OpenAsync() => _hid.OpenAsync();
    public void Close() => _hid.Close();

    /// <summary>
    /// Only detaches the input-report handler; the underlying HID device is neither closed nor
    /// disposed here, so callers still own Close.
    /// </summary>
    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        _hid.InputReportReceived -= OnInputReportReceived;
    }

    // ── Input report handler ──────────────────────────────────────────────────

    private void OnInputReportReceived(object? sender, byte[] data)
    {
        // A report needs at least an ID byte and one payload byte; shorter reports are dropped and
        // any bytes after index 1 are ignored.
        if (data.Length < 2) return;
        var reportId = data[0];
        var payload = data[1];

        // Report IDs not listed in InputReportId fall through the switch and raise nothing.
        switch (reportId)
        {
            case InputReportId.MicVolume:
                MicVolumeChanged?.Invoke(this, payload);
                break;
            case InputReportId.HeadphoneVolume:
                HeadphoneVolumeChanged?.Invoke(this, payload);
                break;
            case InputReportId.BalanceModeVolume:
                BalanceModeVolumeChanged?.Invoke(this, payload);
                break;
            case InputReportId.MicMode:
                // Payload values that are not defined members of VoxaraMicMode are dropped without
                // raising MicModeChanged.
                if (Enum.IsDefined(typeof(VoxaraMicMode), payload))
                    MicModeChanged?.Invoke(this, (VoxaraMicMode)payload);
                break;
            case InputReportId.MicMuteState:
                // 0x00 means muted, so the event argument is true only for 0x00; any other value
                // reports unmuted, matching SetMicMuteAsync.
                MicMuteChanged?.Invoke(this, payload == 0x00);
                break;
            case InputReportId.ColorMode:
                ColorModeChanged?.Invoke(this, payload);
                break;
            case InputReportId.MultiColorEffect:
                MultiColorEffectChanged?.Invoke(this, payload);
                break;
            case InputReportId.SingleColorMode:
                SingleColorModeChanged?.Invoke(this, payload);
                break;
            case InputReportId.DisplayOrientation:
                // True only for 0x01, the same encoding GetDisplayOrientationAsync and
                // SetDisplayOrientationAsync use.
                DisplayDirectionChanged?.Invoke(this, payload == 0x01);
                break;
            case InputReportId.MuralsState:
                MuralsStateChanged?.Invoke(this, payload == 0x01);
                break;
        }
    }

    // ── Generic send/receive helpers ──────────────────────────────────────────

    private async Task<byte?> GetByteAsync(byte reportId)
    {
        // Shared single-byte read: the value is byte 1 of the response and byte 0 is not read. A
        // null response is logged with length -1, e.g. a one-byte reply logs length=1, and both
        // cases return null.
        var data = await _hid.GetFeatureReportAsync(reportId, FeatureReportBufferSize);
        if (data == null || data.Length < 2)
        {
            _logger.LogError("[{DeviceId}] GetFeatureReport(0x{ReportId:X2}) failed: null or too short (length={Length})",
                DeviceId, reportId, data?.Length ?? -1);
            return null;
        }
        return data[1];
    }

    private async Task<bool> SetByteAsync(byte reportId, byte value)
    {
        // Two-byte payload with 0x00 at index 0 and the value at index 1, mirroring the read
        // layout where GetByteAsync takes the value from index 1.
        var ok = await _hid.SendFeatureReportAsync(reportId, [0x00, value]);
        if (!ok)
            _logger.LogError("[{DeviceId}] SendFeatureReport(0x{ReportId:X2}) failed", DeviceId, reportId);
        return ok;
    }

    /// <summary>
    /// Reads three consecutive bytes as R, G, B; callers check the report length before calling, so
    /// offset + 2 is always in range.
    /// </summary>
    private static VoxaraRgb ReadRgb(byte[] buf, int offset) => new(buf[offset], buf[offset + 1], buf[offset + 2]);

    private static void WriteRgb(byte[] buf, int offset, VoxaraRgb rgb)
    {
        buf[offset]     = rgb.R;
        buf[offset + 1] = rgb.G;
        buf[offset + 2] = rgb.B;
    }

    /// <summary>
    /// Layout shared by water, shift and pulse reports: colour 1 at bytes 1–3, colour 2 at bytes
    /// 4–6 and a flag at byte 7, hence the 8-byte minimum. A flag of 0x00 maps to UseRandomColor =
    /// true.
    /// </summary>
    private async Task<VoxaraTwoColorSettings?> GetTwoColorAsync(byte reportId)
    {
        var data = await _hid.GetFeatureReportAsync(reportId, FeatureReportBufferSize);
        if (data == null || data.Length < 8)
        {
            _logger.LogError("[{DeviceId}] GetFeatureReport(0x{ReportId:X2}) failed: null or too short (length={Length})",
                DeviceId, reportId, data?.Length ?? -1);
            return null;
        }
        return new VoxaraTwoColorSettings(ReadRgb(data, 1), ReadRgb(data, 4), data[7] == 0x00);
    }

    private async Task<bool> SetTwoColorAsync(byte reportId, VoxaraTwoColorSettings s)
    {
        var buf = new byte[8];
        WriteRgb(buf, 1, s.Color1);
        WriteRgb(buf, 4, s.Color2);
        // Inverse of the read side: UseRandomColor true is sent as 0x00, false as 0x01.
        buf[7] = (byte)(s.UseRandomColor ? 0x00 : 0x01);
        var ok = await _hid.SendFeatureReportAsync(reportId, buf);
        if (!ok)
            _logger.LogError("[{DeviceId}] SendFeatureReport(0x{ReportId:X2}) failed", DeviceId, reportId);
        return ok;
    }

    /// <summary>
    /// Four colours at offsets 1, 4, 7 and 10 end at byte 12, so at least 13 bytes are required.
    /// </summary>
    private async Task<VoxaraDemoColorSettings?> GetDemoColorsAsync(byte reportId)
    {
        var data = await _hid.GetFeatureReportAsync(reportId, FeatureReportBufferSize);
        if (data == null || data.Length < 13)
        {
            _logger.LogError("[{DeviceId}] GetFeatureReport(0x{ReportId:X2}) failed: null or too short (length={Length})",
                DeviceId, reportId, data?.Length ?? -1);
            return null;
        }
        return new VoxaraDemoColorSettings(ReadRgb(data, 1), ReadRgb(data, 4), ReadRgb(data, 7), ReadRgb(data, 10));
    }

    private async Task<bool> SetDemoColorsAsync(byte reportId, VoxaraDemoColorSettings s)
    {
        var buf = new byte[13];
        WriteRgb(buf, 1, s.Color1);
        WriteRgb(buf, 4, s.Color2);
        WriteRgb(buf, 7, s.Color3);
        WriteRgb(buf, 10, s.Color4);
        var ok = await _hid.SendFeatureReportAsync(reportId, buf);
        if (!ok)
            _logger.LogError("[{DeviceId}] SendFeatureReport(0x{ReportId:X2}) failed", DeviceId, reportId);
        return ok;
    }

    // ── Settings ──────────────────────────────────────────────────────────────

    public Task<byte?> GetMicVolumeAsync() => GetByteAsync(ReportId.GetMicVolume);
    public Task<bool> SetMicVolumeAsync(byte v) => SetByteAsync(ReportId.SetMicVolume, v);

    public Task<byte?> GetHeadphoneVolumeAsync() => GetByteAsync(ReportId.GetHeadphoneVolume);
    public Task<bool> SetHeadphoneVolumeAsync(byte v) => SetByteAsync(ReportId.SetHeadphoneVolume, v);

    public Task<byte?> GetBalanceModeVolumeAsync() => GetByteAsync(ReportId.GetBalanceModeVolume);
    public Task<bool> SetBalanceModeVolumeAsync(byte v) => SetByteAsync(ReportId.SetBalanceModeVolume, v);

    /// <summary>
    /// Returns null both when the read fails and when the byte is not a defined VoxaraMicMode; only
    /// the second case logs the unknown value.
    /// </summary>
    public async Task<VoxaraMicMode?> GetMicModeAsync()
    {
        var raw = await GetByteAsync(ReportId.GetMicMode);
        if (raw.HasValue && !Enum.IsDefined(typeof(VoxaraMicMode), raw.Value))
            _logger.LogError("[{DeviceId}] GetMicModeAsync: unknown enum value {Value}", DeviceId, raw.Value);
        return raw.HasValue && Enum.IsDefined(typeof(VoxaraMicMode), raw.Value) ? (VoxaraMicMode)raw.Value : null;
    }
    public Task<bool> SetMicModeAsync(VoxaraMicMode mode) => SetByteAsync(ReportId.SetMicMode, (byte)mode);

    public async Task<bool?> GetMicMuteAsync()
    {
        // A failed read stays null; otherwise 0x00 means muted (true) and every other byte means
        // unmuted.
        return (await GetByteAsync(ReportId.GetMicMuteState)) is { } b
            ? b == 0x00
            : null;
    }
    /// <summary>
    /// Same encoding as the read and the input report: muted is sent as 0x00, unmuted as 0x01.
    /// </summary>
    public Task<bool> SetMicMuteAsync(bool muted) => SetByteAsync(ReportId.SetMicMuteState, (byte)(muted ? 0x00 : 0x01));

    public Task<byte?> GetLedBrightnessAsync() => GetByteAsync(ReportId.GetTopRgbLedBrightness);
    public Task<bool> SetLedBrightnessAsync(byte brightness) => SetByteAsync(ReportId.SetTopRgbLedBrightness, brightness);

    /// <summary>
    /// Same byte layout as the two-colour reports, but the fields are mute colour, unmute colour
    /// and an on flag where 0x00 means IsOn = true.
    /// </summary>
    public async Task<VoxaraTopRgbColorSettings?> GetTopRgbColorAsync()
    {
        const byte rid = ReportId.GetTopRgbLedColor;
        var data = await _hid.GetFeatureReportAsync(rid, FeatureReportBufferSize);
        if (data == null || data.Length < 8)
        {
            _logger.LogError("[{DeviceId}] GetFeatureReport(0x{ReportId:X2}) failed: null or too short (length={Length})",
                DeviceId, rid, data?.Length ?? -1);
            return null;
        }
        return new VoxaraTopRgbColorSettings(ReadRgb(data, 1), ReadRgb(data, 4), data[7] == 0x00);
    }

    public async Task<bool> SetTopRgbColorAsync(VoxaraTopRgbColorSettings s)
    {
        const byte rid = ReportId.SetTopRgbLedColor;
        var buf = new byte[8];
        WriteRgb(buf, 1, s.MuteColor);
        WriteRgb(buf, 4, s.UnmuteColor);
        // IsOn true is written as 0x00 so that GetTopRgbColorAsync reads it back as true.
        buf[7] = (byte)(s.IsOn ? 0x00 : 0x01);
        var ok = await _hid.SendFeatureReportAsync(rid, buf);
        if (!ok)
            _logger.LogError("[{DeviceId}] SendFeatureReport(0x{ReportId:X2}) failed", DeviceId, rid);
        return ok;
    }

    public async Task<bool?> GetDisplayOrientationAsync()
    {
        // A failed read stays null; otherwise only 0x01 reads as true.
        return (await GetByteAsync(ReportId.GetDisplayOrientation)) is { } b
            ? b == 0x01
            : null;
    }
    /// <summary>
    /// normal = true is sent as 0x01, the value the getter and the input event treat as true.
    /// </summary>
    public Task<bool> SetDisplayOrientationAsync(bool normal) => SetByteAsync(ReportId.SetDisplayOrientation, (byte)(normal ? 0x01 : 0x00));

    public async Task<bool?> GetMuralsStateAsync()
    {
        // True only for 0x01, as in the MuralsState input report.
        return (await GetByteAsync(ReportId.GetMuralsState)) is { } b
            ? b == 0x01
            : null;
    }

    // ── Settings — RGB ────────────────────────────────────────────────────────

    public async Task<VoxaraColorMode?> GetColorModeAsync()
    {
        // Like GetMicModeAsync: null covers both a failed read and a byte that is not a defined
        // VoxaraColorMode.
        var raw = await GetByteAsync(ReportId.GetColorMode);
        if (raw.HasValue && !Enum.IsDefined(typeof(VoxaraColorMode), raw.Value))
            _logger.LogError("[{DeviceId}] GetColorModeAsync: unknown enum value {Value}", DeviceId, raw.Value);
        return raw.HasValue && Enum.IsDefined(typeof(VoxaraColorMode), raw.Value) ? (VoxaraColorMode)raw.Value : null;
    }
    public Task<bool> SetColorModeAsync(VoxaraColorMode mode) => SetByteAsync(ReportId.SetColorMode, (byte)mode);

    public async Task<VoxaraExtraColorData?> GetExtraColorDataAsync()
    {
        // Returns null without touching the extra-colour report when the gate check fails, so null
        // here can also mean "not allowed right now".
        if (!await CanForwardExtraColorDataCommandAsync().ConfigureAwait(false))
            return null;

        const byte rid = ReportId.GetExtraColorReceiveData;
        var data = await _hid.GetFeatureReportAsync(rid, FeatureReportBufferSize);
        if (data == null || data.Length < 3)
        {
            _logger.LogError("[{DeviceId}] GetFeatureReport(0x{ReportId:X2}) failed: null or too short (length={Length})",
                DeviceId, rid, data?.Length ?? -1);
            return null;
        }
        // Direction is taken from byte 1 and speed from byte 2, the same positions
        // SetExtraColorDataAsync writes them to.
        return new VoxaraExtraColorData(data[1], data[2]);
    }

    public async Task<bool> SetExtraColorDataAsync(VoxaraExtraColorData d)
    {
        // Returns false without sending anything when the gate check fails, the same result as a
        // failed send.
        if (!await CanForwardExtraColorDataCommandAsync().ConfigureAwait(false))
            return false;

        const byte rid = ReportId.SetExtraColorDataSend;
        // Payload is 0x00, direction, speed; byte 0 stays zero as in every other write.
        var ok = await _hid.SendFeatureReportAsync(rid, [0x00, d.Direction, d.Speed]);
        if (!ok)
            _logger.LogError("[{DeviceId}] SendFeatureReport(0x{ReportId:X2}) failed", DeviceId, rid);
        return ok;
    }

    /// <summary>
    /// Each extra-colour call first costs up to two feature-report reads: colour mode, then mute
    /// state.
    /// </summary>
    private async Task<bool> CanForwardExtraColorDataCommandAsync()
    {
        // A failed colour-mode read yields null, which is not MultiColor, so the command is
        // skipped in that case too.
        var colorMode = await GetColorModeAsync().ConfigureAwait(false);
        // Extra colour data is only forwarded in multi-colour mode.
        if (colorMode != VoxaraColorMode.MultiColor)
        {
            _logger.LogWarning("[{DeviceId}] 0x53/0x54 skipped: device not in MultiColor mode (current={ColorMode})", DeviceId, colorMode);
            return false;
        }
        // A failed mute read yields null, and only a definite true blocks, so an unknown mute
        // state still lets the command through.
        var muted = await GetMicMuteAsync().ConfigureAwait(false);
        // Nor while the mic is muted.
        if (muted == true)
        {
            _logger.LogWarning("[{DeviceId}] 0x53/0x54 skipped: mic is currently muted", DeviceId);
            return false;
        }
        return true;
    }

    public async Task<VoxaraMultiColorEffect?> GetMultiColorEffectAsync()
    {
        // Null again covers both a failed read and an undefined VoxaraMultiColorEffect value.
        var raw = await GetByteAsync(ReportId.GetMultiColorEffect);
        if (raw.HasValue && !Enum.IsDefined(typeof(VoxaraMultiColorEffect), raw.Value))
            _logger.LogError("[{DeviceId}] GetMultiColorEffectAsync: unknown enum value {Value}", DeviceId, raw.Value);
        return raw.HasValue && Enum.IsDefined(typeof(VoxaraMultiColorEffect), raw.Value) ? (VoxaraMultiColorEffect)raw.Value : null;
    }
    public Task<bool> SetMultiColorEffectAsync(VoxaraMultiColorEffect effect) => SetByteAsync(ReportId.SetMultiColorEffect, (byte)effect);

    public Task<VoxaraTwoColorSettings?> GetWaterColorAsync() => GetTwoColorAsync(ReportId.GetWaterColor);
    public Task<bool> SetWaterColorAsync(VoxaraTwoColorSettings s) => SetTwoColorAsync(ReportId.SetWaterColor, s);

    public Task<VoxaraTwoColorSettings?> GetShiftColorAsync() => GetTwoColorAsync(ReportId.GetShiftColor);
    public Task<bool> SetShiftColorAsync(VoxaraTwoColorSettings s) => SetTwoColorAsync(ReportId.SetShiftColor, s);

    public Task<VoxaraTwoColorSettings?> GetColorPulseAsync() => GetTwoColorAsync(ReportId.GetColorPulse);
    public Task<bool> SetColorPulseAsync(VoxaraTwoColorSettings s) => SetTwoColorAsync(ReportId.SetColorPulse, s);

    public Task<byte?> GetSingleColorModeNumberAsync() => GetByteAsync(ReportId.GetSingleColorModeNumber);
    public Task<bool> SetSingleColorModeNumberAsync(byte n) => SetByteAsync(ReportId.SetSingleColorModeNumber, n);

    public async Task<VoxaraSingleColorSettings?> GetSingleColorSettingsAsync()
    {
        const byte rid = ReportId.GetSingleColorModeParameter;
        var data = await _hid.GetFeatureReportAsync(rid, FeatureReportBufferSize);
        // Six colours at offsets 1 to 16 end at byte 18, so 19 bytes are required; byte 19 is not
        // parsed and the last constructor argument is the constant 0.
        if (data == null || data.Length < 19)
        {
            _logger.LogError("[{DeviceId}] GetFeatureReport(0x{ReportId:X2}) failed: null or too short (length={Length})",
                DeviceId, rid, data?.Length ?? -1);
            return null;
        }
        return new VoxaraSingleColorSettings(ReadRgb(data, 1), ReadRgb(data, 4), ReadRgb(data, 7),
            ReadRgb(data, 10), ReadRgb(data, 13), ReadRgb(data, 16), 0);
    }

    public async Task<bool> SetSingleColorSettingsAsync(VoxaraSingleColorSettings s)
    {
        const byte rid = ReportId.SetSingleColorModeParameter;
        // 20 bytes: six colours at offsets 1, 4, 7, 10, 13 and 16, then DisplayMode at byte 19.
        var buf = new byte[20];
        WriteRgb(buf, 1, s.Rgb1);
        WriteRgb(buf, 4, s.Rgb2);
        WriteRgb(buf, 7, s.Rgb3);
        WriteRgb(buf, 10, s.Rgb4);
        WriteRgb(buf, 13, s.Rgb5);
        WriteRgb(buf, 16, s.Rgb6);
        buf[19] = s.DisplayMode;
        var ok = await _hid.SendFeatureReportAsync(rid, buf);
        if (!ok)
            _logger.LogError("[{DeviceId}] SendFeatureReport(0x{ReportId:X2}) failed", DeviceId, rid);
        return ok;
    }

    public Task<VoxaraDemoColorSettings?> GetDemoLedLampColorsAsync() => GetDemoColorsAsync(ReportId.GetDemoLedColors);
    public Task<bool> SetDemoLedLampColorsAsync(VoxaraDemoColorSettings s) => SetDemoColorsAsync(ReportId.SetDemoLedColors, s);

    /// <summary>
    /// VoxaraDeviceInfo reads this byte to detect the colour variant when the serial alone does not
    /// settle it.
    /// </summary>
    public Task<byte?> GetColorIdAsync() => GetByteAsync(ReportId.GetColorId);
    public Task<bool> SetColorIdAsync(byte id) => SetByteAsync(ReportId.SetColorId, id);

    // ── Versions / serial ─────────────────────────────────────────────────────

    private async Task<VoxaraVersion?> GetVersionAsync(byte reportId)
    {
        // Version reports carry two bytes at offsets 1 and 2, which are passed to VoxaraVersion in
        // that order; at least three bytes are needed.
        var data = await _hid.GetFeatureReportAsync(reportId, FeatureReportBufferSize);
        if (data == null || data.Length < 3)
        {
            _logger.LogError("[{DeviceId}] GetFeatureReport(0x{ReportId:X2}) failed: null or too short (length={Length})",
                DeviceId, reportId, data?.Length ?? -1);
            return null;
        }
        return new VoxaraVersion(data[1], data[2]);
    }

    public Task<VoxaraVersion?> GetHardwareVersionAsync() => GetVersionAsync(ReportId.GetHardwareVersion);
    public Task<VoxaraVersion?> GetSoftwareVersionAsync() => GetVersionAsync(ReportId.GetSoftwareVersion);
    public Task<VoxaraVersion?> GetMcuFirmwareVersionAsync() => GetVersionAsync(ReportId.GetMcuVersion);

    public async Task<string?> GetSerialNumberAsync()
    {
        const byte rid = ReportId.GetSerialNumber;
        // Also called from the constructor, blocking, when the HID layer supplies no serial.
        var data = await _hid.GetFeatureReportAsync(rid, FeatureReportBufferSize);
        if (data == null || data.Length < 15)
        {
            _logger.LogError("[{DeviceId}] GetFeatureReport(0x{ReportId:X2}) failed: null or too short (length={Length})",
                DeviceId, rid, data?.Length ?? -1);
            return null;
        }

        // Bytes 1 to 14 are decoded as ASCII and trailing NULs are trimmed, e.g. a ten-character
        // serial padded with four zero bytes comes back as ten characters; Encoding.ASCII turns
        // bytes above 0x7F into '?'.
        return Encoding.ASCII.GetString(data, 1, 14).TrimEnd('\0');
    }

    // ── Factory reset ────────────────────────────────────────────────────────

    public async Task<bool> RestoreFactoryDefaultsAsync()
    {
        // The factory-reset report carries its own report ID again as the payload byte at index 1.
        var ok = await _hid.SendFeatureReportAsync(ReportId.FactoryReset, [0x00, ReportId.FactoryReset]);
        if (!ok)
            _logger.LogError("[{DeviceId}] SendFeatureReport(0x{ReportId:X2}) failed", DeviceId, ReportId.FactoryReset);
        return ok;
    }
}

// ── Supporting types ──────────────────────────────────────────────────────────

/// <summary>RGB colour triple, 1 byte per channel — wire format shared by all Voxara colour report structs.</summary>
/// <param name="R">Red channel.</param>
/// <param name="G">Green channel.</param>
/// <param name="B">Blue channel.</param>
public readonly record struct VoxaraRgb(byte R, byte G, byte B);
