namespace Obvoto.BaseClasses.Core.DeviceUpdate;

/// <summary>
/// Represents a firmware version with parsed details.
/// </summary>
// Exclude the class from coverage as have no control over generated code within
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
public class FirmwareVersionDetails
{
    /// <summary>
    /// Type of component this version is associated with (e.g., app, bl, software).
    /// </summary>
    public required string Type { get; init; }

    /// <summary>
    /// Version is the human readable version label.
    /// </summary>
    public required string Version { get; init; }

    /// <summary>
    /// VersionNumber is an optional field. It's unused by the StreamDeck.
    /// </summary>
    public long? VersionNumber { get; set; }

    /// <summary>
    /// VersionFormat is optional. It's unused by the StreamDeck. Valid values are 0, 1 and 2.
    /// VersionFormat: 0 represents W.x.y.z, e.g. 1.0.0.0.
    /// VersionFormat: 1 represents W.xxx.yyy.zzzz, e.g. 1.000.100.1234.
    /// VersionFormat: 2 represents 1.2.3.4.
    /// </summary>
    public int? VersionFormat { get; set; }
}
