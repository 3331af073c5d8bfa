/*
 * Converts a Wave device type into the fixed device-type string used by the WebSocket DTO layer.
 */
namespace Obvoto.WaveLink.Services.WebSocket.Dto;

using Obvoto.WaveLink.AppLogic.Models;

internal static class DeviceTypeExtensions
{
    /// <summary>
    /// Each listed type maps to the text of its own enum name, spelled out so that renaming a
    /// member does not change the output; any unlisted value becomes "NoWaveDevice".
    /// </summary>
    internal static string ToDtoDeviceTypeString(this WaveDeviceType type) =>
        type switch
        {
            WaveDeviceType.Wave1 => "Wave1",
            WaveDeviceType.Wave3 => "Wave3",
            WaveDeviceType.WaveXLR => "WaveXLR",
            WaveDeviceType.WaveXLRDock => "WaveXLRDock",
            WaveDeviceType.WaveNeo => "WaveNeo",
            WaveDeviceType.WaveXLRMk2 => "WaveXLRMk2",
            WaveDeviceType.WaveXLRMk2Dock => "WaveXLRMk2Dock",
            WaveDeviceType.WaveXLRPro => "WaveXLRPro",
            _ => "NoWaveDevice",
        };
}
