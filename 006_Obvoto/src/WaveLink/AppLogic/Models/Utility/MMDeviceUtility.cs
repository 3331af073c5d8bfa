using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Windows.Win32;
using Windows.Win32.Devices.DeviceAndDriverInstallation;
using Windows.Win32.Foundation;

namespace Obvoto.WaveLink.AppLogic.Models.Utility;

internal static partial class MMDeviceUtility
{
    [GeneratedRegex(@"VID_[0-9A-Fa-f]{4}&PID_[0-9A-Fa-f]{4}", RegexOptions.IgnoreCase)]
    private static partial Regex VidPidRegex();

    [GeneratedRegex(@"VEN_[0-9A-Fa-f]{4}&DEV_[0-9A-Fa-f]{4}", RegexOptions.IgnoreCase)]
    private static partial Regex VenDevRegex();

    /// <summary>
    /// Searched in this order, and the first matching device with a readable manufacturer wins.
    /// </summary>
    private static readonly string[] AudioEnumerators = { "TUSBAUDIO_ENUM", "HDAUDIO", "USB", "PCI" };

    /// <summary>
    /// Returns the matched token only, for example "VID_1234&amp;PID_ABCD", or an empty string when
    /// neither pattern matches.
    /// </summary>
    private static string ExtractDeviceIdentifier(string hardwareId)
    {
        // Try USB VID/PID first
        Match vidPidMatch = VidPidRegex().Match(hardwareId);
        if (vidPidMatch.Success)
            return vidPidMatch.Value;

        // Try PCI VEN/DEV
        Match venDevMatch = VenDevRegex().Match(hardwareId);
        if (venDevMatch.Success)
            return venDevMatch.Value;

        return string.Empty;
    }

    /// <summary>
    /// This VID check runs before any Setup API lookup, so it answers even when no matching device
    /// is present.
    /// </summary>
    public static string GetManufacturer(this string hardwareId)
    {
        // Hardcoded VID fallback for Elmetec devices.
        if (hardwareId.Contains("VID_0FD9", StringComparison.OrdinalIgnoreCase))
            return "Elmetec";

        return GetManufacturerFromHardwareId(hardwareId);
    }

    /// <summary>
    /// Gets the manufacturer name for audio devices using Windows Setup API.
    /// Enumerates present devices for one whose instance ID contains the endpoint's VID/PID or VEN/DEV.
    /// </summary>
    /// <param name="endpointHardwareId">The hardware ID</param>
    /// <returns>The manufacturer name, or an empty string if none is found</returns>
    public static string GetManufacturerFromHardwareId(string endpointHardwareId)
    {
        if (string.IsNullOrEmpty(endpointHardwareId))
        {
            return string.Empty;
        }

        // Extract VID/PID or VEN/DEV from the endpoint's hardware ID
        string deviceIdentifier = ExtractDeviceIdentifier(endpointHardwareId);
        if (string.IsNullOrEmpty(deviceIdentifier))
        {
            return string.Empty;
        }

        foreach (string enumerator in AudioEnumerators)
        {
            using SetupDiDestroyDeviceInfoListSafeHandle deviceInfoSet = PInvoke.SetupDiGetClassDevs(Guid.Empty, enumerator, HWND.Null,
                SETUP_DI_GET_CLASS_DEVS_FLAGS.DIGCF_PRESENT | SETUP_DI_GET_CLASS_DEVS_FLAGS.DIGCF_ALLCLASSES);

            if (deviceInfoSet.IsInvalid)
            {
                continue;
            }

            SP_DEVINFO_DATA deviceInfoData = new()
            {
                cbSize = (uint)Marshal.SizeOf(new SP_DEVINFO_DATA())
            };

            for (uint i = 0; PInvoke.SetupDiEnumDeviceInfo(deviceInfoSet, i, ref deviceInfoData); i++)
            {
                uint bufferSize;
                // Queries the size first so the ID buffer fits. The size excludes the terminator,
                // hence the +1 below.
                if (PInvoke.CM_Get_Device_ID_Size(out bufferSize, deviceInfoData.DevInst, 0) !=
                    CONFIGRET.CR_SUCCESS)
                {
                    continue;
                }

                Span<char> idBuffer = new char[bufferSize + 1];
                if (PInvoke.CM_Get_Device_IDW(deviceInfoData.DevInst, idBuffer, 0) !=
                    CONFIGRET.CR_SUCCESS)
                {
                    continue;
                }

                // Drops the terminating null slot.
                string deviceInstanceId = new(idBuffer[..^1]);

                // A substring match, so the first present device whose instance ID contains the
                // VID/PID or VEN/DEV is used.
                if (!deviceInstanceId.Contains(deviceIdentifier, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                byte[] buffer = new byte[1024];

                if (PInvoke.SetupDiGetDeviceRegistryProperty(
                        deviceInfoSet,
                        deviceInfoData,
                        SETUP_DI_REGISTRY_PROPERTY.SPDRP_MFG,
                        out _,
                        buffer,
                        out uint requiredSize))
                {
                    // requiredSize is in bytes and includes a two-byte UTF-16 null terminator.
                    return Encoding.Unicode.GetString(buffer, 0, (int)requiredSize - 2); // -2 to remove null terminator
                }
            }
        }

        return string.Empty;
    }
}
