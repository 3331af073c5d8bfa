using System;

namespace Obvoto.BaseClasses.Core.Extensions;

/// <summary>
/// Versions as the programs show them and as devices report them.
/// </summary>
public static class VersionExtensions
{
    /// <summary>The version as the programs show it (major.minor.build), or an empty string.</summary>
    public static string ToObvotoString(this Version? version) =>
        version is null ? string.Empty : version.ToString(version.Build < 0 ? 2 : 3);

    /// <summary>
    /// A version string as a device or feed reports it ("1.2.3", "1.2.3.4" or a bare "5"), or null when
    /// there is none or it is no version.
    /// </summary>
    public static Version? ParseObvotoVersion(this string? version)
    {
        var text = version?.Trim();
        if (Version.TryParse(text, out var parsed))
        {
            return parsed;
        }

        return int.TryParse(text, out var major) && major >= 0 ? new Version(major, 0) : null;
    }
}
