using System;
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Models.EDID;

/// <summary>
/// One EDID as the device support library describes it: its name and file, and where a managed
/// file is downloaded from. Stored as is in the custom EDID list setting.
/// </summary>
public sealed record EDIDRecord(
    string Name,
    string FilePath,
    string Description,
    string Sha256,
    string DownloadUrl,
    bool IsDownloadRequired)
{
    /// <summary>
    /// The record with no file, returned when the device reports no EDID.
    /// </summary>
    public static EDIDRecord Empty() => new(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false);

    /// <summary>
    /// A record without a file path stands for no EDID.
    /// </summary>
    public bool IsEmpty => string.IsNullOrEmpty(FilePath);

    /// <summary>
    /// Two records are the same EDID when they point to the same file, whatever the case.
    /// </summary>
    public bool Equals(EDIDRecord? other) =>
        other is not null && string.Equals(FilePath, other.FilePath, StringComparison.OrdinalIgnoreCase);

    public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(FilePath ?? string.Empty);
}

/// <summary>
/// Converts the native EDID description into an <see cref="EDIDRecord"/>.
/// </summary>
internal static class EDIDRecordExtensions
{
    public static EDIDRecord ToRecord(this EGAVDS_EDID edid) =>
        new(edid.name ?? string.Empty,
            edid.filePath ?? string.Empty,
            edid.description ?? string.Empty,
            edid.sha256 ?? string.Empty,
            edid.downloadUrl ?? string.Empty,
            edid.isDownloadRequired);
}
