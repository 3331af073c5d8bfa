using Obvoto.BaseClasses.Hid;

namespace Obvoto.WaveLink.AppLogic.Models.Hid;

/// <summary>
/// Device information for UI — identity fields captured at device connect time
/// and firmware versions read at query time.
/// Includes a factory that queries the versions from an <see cref="IVoxaraDeviceModel"/>.
/// </summary>
internal sealed class VoxaraDeviceInfo
{
    /// <summary>
    /// Constant VID and PID that TryGetVidPid always returns and that it requires an open device to
    /// carry before comparing serials.
    /// </summary>
    private const ushort VoxaraVendorId = 0x1B1C;
    private const ushort VoxaraProductId = 0x2A16;
    private const string IdSuffix = "\\\\ELMETEC_VOXARA";

    /// <summary>Product name of the device.</summary>
    public string ProductName { get; set; }

    /// <summary>Serial string captured at device connect time; the device ID when no serial is known.</summary>
    public string Serial { get; }

    /// <summary>PID of the managed device.</summary>
    public ushort Pid { get; }

    /// <summary>MCU firmware version, queried from the device. <see langword="null"/> if the query failed.</summary>
    public VoxaraVersion? McuFirmwareVersion { get; }

    /// <summary>Hardware version, queried from the device. <see langword="null"/> if the query failed.</summary>
    public VoxaraVersion? HardwareVersion { get; }

    /// <summary>
    /// Hardware colour variant, detected from the serial with a colour-ID feature-report
    /// fallback. See <see cref="VoxaraColorVariantDetector"/>.
    /// </summary>
    public HardwareColorVariant ColorVariant { get; }

    private VoxaraDeviceInfo(string productName, string serial, ushort pid, VoxaraVersion? mcuFirmwareVersion, VoxaraVersion? hardwareVersion, HardwareColorVariant colorVariant)
    {
        ProductName = productName;
        Serial = serial;
        Pid = pid;
        McuFirmwareVersion = mcuFirmwareVersion;
        HardwareVersion = hardwareVersion;
        ColorVariant = colorVariant;
    }

    /// <summary>
    /// Creates a <see cref="VoxaraDeviceInfo"/> by querying the MCU firmware and hardware versions from the device.
    /// A failed query results in <see langword="null"/> for that field.
    /// </summary>
    public static async Task<VoxaraDeviceInfo> CreateFromDeviceAsync(IVoxaraDeviceModel device)
    {
        // A device with no serial falls back to its device ID, so Serial is never empty when
        // DeviceId is set, and colour detection gets that ID instead.
        var serial = !string.IsNullOrEmpty(device.SerialNumber) ? device.SerialNumber : device.DeviceId;
        var mcuFirmwareVersion = await device.GetMcuFirmwareVersionAsync();
        var hardwareVersion = await device.GetHardwareVersionAsync();

        // Detect colour variant: serial first, fall back to feature report.
        var colorVariant = VoxaraColorVariantDetector.FromSerialAndColorId(serial, null);
        if (colorVariant == HardwareColorVariant.Unknown)
        {
            var colorId = await device.GetColorIdAsync();
            colorVariant = VoxaraColorVariantDetector.FromSerialAndColorId(serial, colorId);
        }

        // Pid is always the Voxara product ID, whatever the device itself reports.
        return new VoxaraDeviceInfo(device.Name, serial, VoxaraProductId, mcuFirmwareVersion, hardwareVersion, colorVariant);
    }

    /// <summary>Sets the Voxara VID and PID and returns whether the given ID names an open Voxara device,
    /// matched by serial, container ID or device ID.</summary>
    public static bool TryGetVidPid(string inputId, IAudioEngine audioEngine, out ushort vid, out ushort pid)
    {
        vid = VoxaraVendorId;
        pid = VoxaraProductId;
        // The input must end with the suffix; everything before it is the candidate serial.
        // Example: "ABC\\ELMETEC_VOXARA" gives "ABC".
        if (!inputId.EndsWith(IdSuffix, StringComparison.OrdinalIgnoreCase))
            return false;

        var inputSerial = inputId[..^IdSuffix.Length];
        // An input that is only the suffix has nothing to match and is rejected here.
        if (string.IsNullOrEmpty(inputSerial))
            return false;

        var openDevices = audioEngine.GetOpenHidDevices();
        foreach (var device in openDevices.Values)
        {
            if (device.VendorId != VoxaraVendorId || device.ProductId != VoxaraProductId)
                continue;

            // The serial lookup is keyed by container ID, falling back to the device ID when the
            // container ID is null.
            var serial = audioEngine.GetVoxaraSerialByContainerId(device.ContainerId ?? device.DeviceId);
            // Fall back to the HID serial number when no serial is known for the container.
            if (string.IsNullOrEmpty(serial))
                serial = device.SerialNumber;

            // Any one of serial, container ID or device ID matching, ignoring case, is enough; the
            // first open device that matches ends the search.
            if (string.Equals(inputSerial, serial, StringComparison.OrdinalIgnoreCase)
                || string.Equals(inputSerial, device.ContainerId, StringComparison.OrdinalIgnoreCase)
                || string.Equals(inputSerial, device.DeviceId, StringComparison.OrdinalIgnoreCase))
                return true;
        }

        return false;
    }
}
