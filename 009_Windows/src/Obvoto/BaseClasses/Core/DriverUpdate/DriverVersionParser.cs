using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace Obvoto.BaseClasses.Core.DriverUpdate;

/// <summary>
/// Reads driver version strings as vendors write them ("11.4.9747.0", "11.4 M1", "v3.2.0 (build 55)"):
/// the leading dotted numbers become <see cref="DriverInfo.Version"/> with as many parts as the text
/// gives (at least two, so "3.0.0" equals new Version(3, 0, 0)), the trimmed text stays the
/// display version.
/// </summary>
public static partial class DriverVersionParser
{
    [GeneratedRegex(@"(\d+)(?:\.(\d+))?(?:\.(\d+))?(?:\.(\d+))?")]
    private static partial Regex VersionPattern();

    public static bool TryParse(string? text, [NotNullWhen(true)] out DriverInfo? driverInfo)
    {
        driverInfo = null;
        if (string.IsNullOrWhiteSpace(text))
        {
            return false;
        }

        var match = VersionPattern().Match(text);
        if (!match.Success)
        {
            return false;
        }

        static int Part(Group g) => g.Success && int.TryParse(g.Value, out var v) ? v : 0;
        try
        {
            var (major, minor, build, revision) = (Part(match.Groups[1]), Part(match.Groups[2]), Part(match.Groups[3]), Part(match.Groups[4]));
            var version = !match.Groups[3].Success ? new Version(major, minor)
                : !match.Groups[4].Success ? new Version(major, minor, build)
                : new Version(major, minor, build, revision);
            driverInfo = new DriverInfo(version, text.Trim());
            return true;
        }
        catch (ArgumentOutOfRangeException)
        {
            return false;
        }
    }
}
