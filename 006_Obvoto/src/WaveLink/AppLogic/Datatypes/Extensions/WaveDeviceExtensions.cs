/*
 * Maps device identification to a WaveDeviceType, and a WaveDeviceType to its settings model. A
 * hardware-id string is reduced to a PID by WaveDeviceDefinitions and compared with the known PID
 * constants. A numeric PID is first formatted as four-digit hex. When no PID matches, the raw
 * hardware id is searched for two vendor/product pairs before it is treated as no Wave device.
 */
using System;
using System.Collections.Frozen;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Extensions;

internal static class WaveDeviceExtensions
{
    /// <summary>
    /// Wave3 and ElmetecVoxara share one settings model. DFU types, WaveGo and unknown values all
    /// get the null model, so the result is never null.
    /// </summary>
    internal static IDeviceSettingsModel CreateDeviceSettings(this WaveDeviceType waveDeviceType)
    {
        // Any type without its own arm falls to the default and gets the null model, so a new
        // device type needs an arm here to get real settings.
        return waveDeviceType switch
        {
            WaveDeviceType.NoWaveDevice
                => new NullDeviceSettingsModel(),
            WaveDeviceType.Wave1
                => new Wave1DeviceSettingsModel(),
            WaveDeviceType.Wave3 or WaveDeviceType.ElmetecVoxara
                => new Wave3DeviceSettingsModel(),
            WaveDeviceType.WaveXLR
                => new WaveXLRSettingsModel(),
            WaveDeviceType.WaveXLRDock
                => new WaveXLRDockSettingsModel(),
            WaveDeviceType.WaveNeo
                => new WaveNeoDeviceSettingsModel(),
            WaveDeviceType.WaveXLRMk2
                => new WaveXLRMK2SettingsModel(),
            WaveDeviceType.WaveXLRMk2Dock
                => new WaveXLRMK2DockSettingsModel(),
            WaveDeviceType.WaveXLRPro
                => new WaveXLRProSettingsModel(),
            WaveDeviceType.Wave3MK2
                => new Wave3MK2SettingsModel(),
            _ => new NullDeviceSettingsModel()
        };
    }

    /// <summary> Get specific wave device type based on its hardware ID. This is most important for the Elmetec Voxara with PID 0x2A16 </summary>
    /// <param name="hardwareId"> Hardware ID of the wave device </param>
    internal static WaveDeviceType GetWaveDeviceTypeFromHardwareID(string hardwareId)
    {
        // The extracted PID is compared with the known constants first. The raw-string fallback
        // runs only when this comparison finds nothing.
        string devicePid = WaveDeviceDefinitions.GetPIDFromHardwareID(hardwareId);
        WaveDeviceType result = GetWaveDeviceTypeFromDevicePID(devicePid);

        // NoWaveDevice means "unrecognized" here and sends control to the substring checks. Any
        // other type is returned without looking at the raw string.
        if (result != WaveDeviceType.NoWaveDevice)
        {
            return result;
        }

        // The fallback needs both the vendor and the product ID in the raw string, ignoring case.
        // For example, "USB\VID_1B1C&PID_2A16" gives ElmetecVoxara.
        return hardwareId switch
        {
            _ when hardwareId.Contains("VID_1B1C", StringComparison.OrdinalIgnoreCase) && hardwareId.Contains("PID_2A16", StringComparison.OrdinalIgnoreCase)
                => WaveDeviceType.ElmetecVoxara,
            _ when hardwareId.Contains("VID_0FD9", StringComparison.OrdinalIgnoreCase) && hardwareId.Contains("PID_00CC", StringComparison.OrdinalIgnoreCase)
                => WaveDeviceType.WaveGo,
            _ => WaveDeviceType.NoWaveDevice
        };
    }

    /// <summary>
    /// Lets callers that hold a numeric PID share the string comparison below.
    /// </summary>
    internal static WaveDeviceType GetWaveDeviceTypeFromDevicePID(this uint devicePid)
    {
        // "X4" produces uppercase hex padded to at least four digits, so 0xAB becomes "00AB" and
        // lines up with the string constants.
        string parsedDevicePid = devicePid.ToString("X4");
        return GetWaveDeviceTypeFromDevicePID(parsedDevicePid);
    }

    /// <summary>
    /// Comparisons are ordinal and ignore case, so "2a16" and "2A16" match the same constant. The
    /// first matching arm wins, and a null PID throws NullReferenceException at the first Equals
    /// call.
    /// </summary>
    internal static WaveDeviceType GetWaveDeviceTypeFromDevicePID(string devicePid)
    {
        // The DFU PIDs map to their own DFU types, not to the device type, so callers can tell
        // update-mode devices apart. Anything unmatched returns NoWaveDevice.
        return devicePid switch
        {
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWave1, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.Wave1,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWave3, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.Wave3,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveXLR, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveXLR,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveXLRDock, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveXLRDock,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveNeo, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveNeo,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveXLRMK2, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveXLRMk2,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveXLRMK2Dock, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveXLRMk2Dock,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveXLRPro, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveXLRPro,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWave3MK2, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.Wave3MK2,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDElmetecVoxara, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.ElmetecVoxara,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWave1Dfu, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.Wave1Dfu,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWave3Dfu, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.Wave3Dfu,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveXLRDfu, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveXlrDfu,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveXLRDockDfu, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveXLRDockDfu,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveXLRMK2Dfu, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveXLRMk2Dfu,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveXLRMK2DockDfu, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveXLRMk2DockDfu,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveXLRProDfu, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveXLRProDfu,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWave3MK2Dfu, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.Wave3MK2Dfu,
            _ when devicePid.Equals(WaveDeviceDefinitions.kPIDWaveGo, StringComparison.OrdinalIgnoreCase) => WaveDeviceType.WaveGo,
            _ => WaveDeviceType.NoWaveDevice
        };
    }
}
