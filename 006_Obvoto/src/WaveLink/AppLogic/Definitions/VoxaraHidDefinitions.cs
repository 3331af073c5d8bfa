/*
 * Holds the byte codes for the device's feature reports and incoming reports, and builds the HID
 * definition that ties its vendor and product IDs to a serial-number fallback. CreateDefinition
 * hands ResolveSerialFallbackAsync over as a delegate, so the device is queried only when the
 * definition's consumer invokes it. The fallback requests the serial-number feature report and
 * decodes a fixed 14-byte ASCII field from it.
 */
using System.Text;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Hid;

namespace Obvoto.WaveLink.AppLogic.Definitions;

internal static class VoxaraHidDefinitions
{
    public const ushort VendorId = 0x1B1C;
    public const ushort ProductId = 0x2A16;

    /// <summary>
    /// The Input codes identify reports arriving from the device; several share a byte with a Get
    /// code, such as 0x51 for color mode and 0xC3 for murals state.
    /// </summary>
    internal const byte InputMicVolume = 0x02;
    internal const byte InputHeadphoneVolume = 0x03;
    internal const byte InputBalanceVolume = 0x04;
    internal const byte InputMicMode = 0x05;
    internal const byte InputMicMute = 0xA0;
    internal const byte InputColorMode = 0x51;
    internal const byte InputMultiColorEffect = 0x61;
    internal const byte InputSingleColorMode = 0x81;
    internal const byte InputDisplayDirection = 0x44;
    internal const byte InputMuralsState = 0xC3;

    internal const byte GetMuralsState = 0xC3;

    internal const byte GetMicVolume = 0x11;
    internal const byte SetMicVolume = 0x12;

    internal const byte GetHeadphoneVolume = 0x21;
    internal const byte SetHeadphoneVolume = 0x22;

    internal const byte GetBalanceModeVolume = 0x31;
    internal const byte SetBalanceModeVolume = 0x32;

    internal const byte GetMicMode = 0x41;
    internal const byte SetMicMode = 0x42;

    internal const byte GetMicMute = 0xA1;
    internal const byte SetMicMute = 0xA2;

    internal const byte SetLedBrightness = 0xA3;
    internal const byte GetLedBrightness = 0xA4;

    internal const byte SetTopRgbColor = 0xA5;
    internal const byte GetTopRgbColor = 0xA6;

    internal const byte SetDisplayOrientation = 0x43;
    internal const byte GetDisplayOrientation = 0x44;

    internal const byte GetColorMode = 0x51;
    internal const byte SetColorMode = 0x52;
    internal const byte SetExtraColorData = 0x53;
    internal const byte GetExtraColorData = 0x54;

    internal const byte GetMultiColorEffect = 0x61;
    internal const byte SetMultiColorEffect = 0x62;

    internal const byte SetWaterColor = 0x74;
    internal const byte SetShiftColor = 0x75;
    internal const byte SetColorPulse = 0x76;

    internal const byte GetWaterColor = 0x78;
    internal const byte GetShiftColor = 0x79;
    internal const byte GetColorPulse = 0x7A;

    internal const byte GetSingleColorNumber = 0x81;
    internal const byte SetSingleColorRgb = 0x82;
    internal const byte SetSingleColorNumber = 0x83;
    internal const byte GetSingleColorRgb = 0x84;

    internal const byte SetDemoLedLampColors = 0x92;
    internal const byte GetDemoLedLampColors = 0x93;

    internal const byte SetColorId = 0x96;
    internal const byte GetColorId = 0x97;

    internal const byte GetHardwareVersion = 0xB1;
    internal const byte GetSoftwareVersion = 0xB2;
    internal const byte GetMcuFirmwareVersion = 0xB3;

    internal const byte GetSerialNumber = 0xC1;
    internal const byte SetSerialNumber = 0xC2;

    internal const byte RestoreFactoryDefaults = 0xFE;

    /// <summary>
    /// The fallback is passed as a method group, so nothing is read from the device here.
    /// </summary>
    internal static HidDeviceDefinition CreateDefinition()
        => new(VendorId, ProductId, "Elmetec Voxara", ResolveSerialFallbackAsync);

    private static async Task<string?> ResolveSerialFallbackAsync(IHidDeviceModel device)
    {
        // 4096 is the requested buffer length; ConfigureAwait(false) keeps the continuation off
        // the caller's synchronization context.
        var data = await device.GetFeatureReportAsync(GetSerialNumber, 4096).ConfigureAwait(false);
        // Fewer than 15 bytes cannot hold byte 0 plus the 14-byte serial field, so a short or
        // missing report yields null instead of an out-of-range read.
        if (data == null || data.Length < 15)
        {
            return null;
        }

        // Byte 0 is skipped because HID feature buffers start with the report ID, leaving bytes 1
        // through 14 as the serial; for example, the ID byte, then "AB12", then ten zero bytes
        // gives "AB12" once trailing NULs are trimmed.
        var serial = Encoding.ASCII.GetString(data, 1, 14).TrimEnd('\0');
        // A field of all NULs trims to an empty string and is reported as null, the same as having
        // no serial.
        return string.IsNullOrEmpty(serial) ? null : serial;
    }
}
