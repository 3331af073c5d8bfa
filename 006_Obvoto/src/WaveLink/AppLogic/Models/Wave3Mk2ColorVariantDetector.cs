using System;
using Obvoto.WaveLink.AppLogic.Definitions;

namespace Obvoto.WaveLink.AppLogic.Models;

/// <summary>
/// Tells a Wave 3 MK2's colour from a four-character serial prefix, compared case-insensitively.
/// </summary>
public static class Wave3Mk2ColorVariantDetector
{
    private const string BlackSerialPrefix = "AD0J";
    private const string WhiteSerialPrefix = "ADI7";

    /// <summary>
    /// Determines whether a serial number indicates a black or white Wave 3 MK2
    /// based on its serial prefix.
    /// </summary>
    public static HardwareColorVariant FromSerialNumber(string serialNumber)
    {
        // Null, empty, or an unmatched prefix all give Unknown rather than throwing.
        if (string.IsNullOrEmpty(serialNumber))
        {
            return HardwareColorVariant.Unknown;
        }

        if (serialNumber.StartsWith(BlackSerialPrefix, StringComparison.OrdinalIgnoreCase))
        {
            return HardwareColorVariant.Black;
        }

        if (serialNumber.StartsWith(WhiteSerialPrefix, StringComparison.OrdinalIgnoreCase))
        {
            return HardwareColorVariant.White;
        }

        return HardwareColorVariant.Unknown;
    }

    /// <summary>
    /// Determines whether a WaveSource or WaveSink input ID indicates a black or white Wave 3 MK2
    /// based on its serial prefix.
    /// </summary>
    public static HardwareColorVariant FromInputId(string inputId)
    {
        // Whatever the ID-to-serial lookup returns goes through the same prefix rules, so an empty
        // result gives Unknown.
        return FromSerialNumber(WaveDeviceDefinitions.GetSerialNumberFromInputId(inputId));
    }
}
