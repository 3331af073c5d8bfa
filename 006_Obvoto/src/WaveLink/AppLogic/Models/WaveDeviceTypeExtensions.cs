/*
 * Classifies WaveDeviceType values into device families through switch expressions and maps each
 * hardware type to its Dfu counterpart. Each method lists its members explicitly, so a new enum
 * value falls to each switch's default arm until it is added there. The defaults differ:
 * IsLegacyDevice defaults to true, and the other switches default to false or NoWaveDevice.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

namespace Obvoto.WaveLink.AppLogic.Models;

public static class WaveDeviceTypeExtensions
{
    /// <summary>
    /// The default is true, so any type not listed counts as legacy, including every Dfu type; for
    /// example, WaveXLRProDfu is legacy while WaveXLRPro is not.
    /// </summary>
    public static bool IsLegacyDevice(this WaveDeviceType waveDeviceType)
    {
        return waveDeviceType switch
        {
            WaveDeviceType.NoWaveDevice => false,
            WaveDeviceType.WaveXLRMk2 => false,
            WaveDeviceType.WaveXLRMk2Dock => false,
            WaveDeviceType.Wave3MK2 => false,
            WaveDeviceType.WaveXLRPro => false,
            WaveDeviceType.WaveGo => false,
            WaveDeviceType.ElmetecVoxara => false,
            _ => true
        };
    }

    /// <summary>
    /// The Dfu variants of XLR devices are not included, so WaveXLRProDfu returns false here.
    /// </summary>
    public static bool IsXlrDevice(this WaveDeviceType waveDeviceType)
    {
        return waveDeviceType switch
        {
            WaveDeviceType.WaveXLR => true,
            WaveDeviceType.WaveXLRDock => true,
            WaveDeviceType.WaveXLRMk2 => true,
            WaveDeviceType.WaveXLRMk2Dock => true,
            WaveDeviceType.WaveXLRPro => true,
            _ => false,
        };
    }

    public static bool IsWaveDevice(this WaveDeviceType waveDeviceType)
    {
        // True for every other value, Dfu types included.
        return waveDeviceType != WaveDeviceType.NoWaveDevice;
    }

    public static bool IsXlrProDevice(this WaveDeviceType waveDeviceType)
    {
        // Unlike IsXlrDevice, this also accepts the Pro's Dfu type.
        return waveDeviceType switch
        {
            WaveDeviceType.WaveXLRPro => true,
            WaveDeviceType.WaveXLRProDfu => true,
            _ => false,
        };
    }

    /// <summary>
    /// Returns whether the device delivers inverted mic-PC mix data from its USB input device.
    /// MK2-generation devices provide audio for the HW and PC channels that is inverted
    /// relative to what we pass to the device. This applies only to the MixInput
    /// channel, not the AudioInput channel.
    /// </summary>
    public static bool IsMicPcMixInverted(this WaveDeviceType waveDeviceType)
    {
        // Lists the same three types as IsMK2Device; WaveXLRPro and the first-generation devices
        // return false.
        return waveDeviceType switch
        {
            WaveDeviceType.WaveXLRMk2 => true,
            WaveDeviceType.WaveXLRMk2Dock => true,
            WaveDeviceType.Wave3MK2 => true,
            _ => false,
        };
    }

    public static bool IsMK2Device(this WaveDeviceType waveDeviceType)
    {
        return waveDeviceType switch
        {
            WaveDeviceType.WaveXLRMk2 => true,
            WaveDeviceType.WaveXLRMk2Dock => true,
            WaveDeviceType.Wave3MK2 => true,
            _ => false,
        };
    }

    public static WaveDeviceType GetRelatedDfuType(this WaveDeviceType waveDeviceType)
    {
        // Types with no entry, such as WaveGo, ElmetecVoxara or a type that is already a Dfu type,
        // map to NoWaveDevice.
        return waveDeviceType switch
        {
            WaveDeviceType.Wave1 => WaveDeviceType.Wave1Dfu,
            WaveDeviceType.Wave3 => WaveDeviceType.Wave3Dfu,
            WaveDeviceType.WaveNeo => WaveDeviceType.WaveNeoDfu,
            WaveDeviceType.WaveXLR => WaveDeviceType.WaveXlrDfu,
            WaveDeviceType.WaveXLRMk2 => WaveDeviceType.WaveXLRMk2Dfu,
            WaveDeviceType.WaveXLRPro => WaveDeviceType.WaveXLRProDfu,
            WaveDeviceType.WaveXLRDock => WaveDeviceType.WaveXLRDockDfu,
            WaveDeviceType.WaveXLRMk2Dock => WaveDeviceType.WaveXLRMk2DockDfu,
            WaveDeviceType.Wave3MK2 => WaveDeviceType.Wave3MK2Dfu,
            _ => WaveDeviceType.NoWaveDevice
        };
    }
}
