using System.Globalization;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;

/// <summary>
///     Represents a native firmware version consisting of a version format and number.
/// </summary>
/// <param name="Number"> The version number of the firmware. </param>
/// <param name="Format"> The version format of the firmware. </param>
/// <see cref="EGAVDSFirmwareVersionFormat" />
internal readonly record struct NativeFirmwareVersion(long Number, EGAVDSFirmwareVersionFormat Format)
{
    /// <summary>
    ///     Indicates whether the native firmware version is valid.
    /// </summary>
    public bool IsValid =>
        this.Number >= 0 &&
        this.Format != EGAVDSFirmwareVersionFormat.EGAVDSFirmwareVersionFormat_Invalid &&
        Enum.IsDefined(this.Format);

    /// <summary>
    ///     Converts the native firmware version to a string.
    /// </summary>
    /// <returns> A string representation of the native firmware version. </returns>
    public override string ToString() =>
        FormattableString.Invariant($"{(int)Format}:{Number}");

    /// <summary>
    ///     Creates a new instance of <see cref="NativeFirmwareVersion" /> from the specified version info.
    /// </summary>
    /// <param name="info"> The EGAV device firmware version info to convert. </param>
    /// <returns>
    ///     A new instance of <see cref="NativeFirmwareVersion" /> representing the specified version
    ///     info.
    /// </returns>
    public static NativeFirmwareVersion FromInfo(EGAVDSFirmwareInfo info) =>
        new(info.FirmwareVersionNumber, info.VersionFormat);

    /// <summary>
    ///     Tries to parse a firmware version from a string representation. <br />
    ///     Must strictly adhere to the string format returned by <see cref="ToString" />
    /// </summary>
    /// <param name="value">The string representation of the firmware version.</param>
    /// <returns>
    ///     A new instance of <see cref="NativeFirmwareVersion" /> representing the parsed firmware
    ///     version.
    /// </returns>
    public static NativeFirmwareVersion? Parse(string value)
    {
        // Expects exactly "format:number", e.g. "2:1234" gives Number 1234 with format value 2 if
        // 2 is a defined format. A second colon yields three parts and returns null.
        string[] parts = value.Split(':');
        // NumberStyles.None rejects signs, whitespace and separators, so "-1", " 5" or an empty
        // part all return null.
        if (parts.Length != 2 ||
            !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out int formatValue) ||
            !long.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out long versionNumber))
        {
            return null;
        }

        // Casting any int to the enum succeeds, so undefined format values are rejected by
        // IsValid, not here.
        NativeFirmwareVersion version = new(versionNumber, (EGAVDSFirmwareVersionFormat)formatValue);
        return version.IsValid ? version : null;
    }
}
