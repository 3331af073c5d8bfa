/*
 * Works out a device's hardware color variant from its serial number prefix first, then from a
 * numeric color ID. It returns Unknown when neither one decides.
 */
using System;
using Obvoto.WaveLink.AppLogic.Definitions;

namespace Obvoto.WaveLink.AppLogic.Models.Hid;

public static class VoxaraColorVariantDetector
{
    private const string BlackSerialPrefix = "ADMS";
    private const string WhiteSerialPrefix = "ADMT";

    public static HardwareColorVariant FromSerialAndColorId(string? serialNumber, byte? colorId)
    {
        // Serial prefix is the authoritative indicator
        if (!string.IsNullOrEmpty(serialNumber))
        {
            // The match ignores case. A serial that matches neither prefix falls through to the
            // color ID.
            if (serialNumber.StartsWith(BlackSerialPrefix, StringComparison.OrdinalIgnoreCase))
            {
                return HardwareColorVariant.Black;
            }
            if (serialNumber.StartsWith(WhiteSerialPrefix, StringComparison.OrdinalIgnoreCase))
            {
                return HardwareColorVariant.White;
            }
        }

        // Fallback: color ID
        return colorId switch
        {
            0 => HardwareColorVariant.Black,
            1 => HardwareColorVariant.White,
            _ => HardwareColorVariant.Unknown
        };
    }

    public static HardwareColorVariant FromInputId(string inputId)
    {
        var serialNumber = WaveDeviceDefinitions.GetSerialNumberFromInputId(inputId);
        // No color ID is passed here, so a missing serial, or one that matches neither prefix,
        // always gives Unknown.
        return FromSerialAndColorId(serialNumber, null);
    }
}
