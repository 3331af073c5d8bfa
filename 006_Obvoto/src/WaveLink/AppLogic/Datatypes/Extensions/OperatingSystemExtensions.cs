namespace Obvoto.WaveLink.AppLogic.Datatypes.Extensions;

/// <summary>
/// Windows version checks on <see cref="OperatingSystem"/> (Environment.OSVersion).
/// </summary>
public static class OperatingSystemExtensions
{
    /// <summary>
    /// Windows 11 version 24H2 is build 26100 of Windows 10.0.
    /// </summary>
    private static readonly Version Windows11_24H2 = new(10, 0, 26100);

    /// <summary>
    /// True on Windows 11 24H2 (build 26100) or a later build.
    /// </summary>
    public static bool IsWindows11_24H2OrNewer(this OperatingSystem operatingSystem) =>
        operatingSystem.Platform == PlatformID.Win32NT && operatingSystem.Version >= Windows11_24H2;
}
