/*
 * Holds the values the program supplies and adds ones read from the running process: the
 * executable path, installation folder, version and release channel. These derived properties are
 * computed once, when the record is created.
 */
using System.Diagnostics;
using System.Reflection;
using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// The configuration an application hands to <see cref="ApplicationBase"/>. The executable's path, folder and
/// version are read from the running process.
/// </summary>
public sealed record ApplicationConfiguration(
    string AppName,
    string AppDisplayName,
    string ProductName,
    string ProductNameShort,
    string ProductClientName,
    string CompanyName,
    string CompanyNameShort,
    string SentryDSN,
    string SentryCacheDirectory,
    string LogFileDirectory,
    string LicenseDirectory,
    string SettingsFilePath,
    string RegistryPath,
    string AppDataDirectory,
    string TmpDirectory,
    string IconPath,
    string AppUpdateCheckUrl,
    string DeviceUpdateCheckUrl,
    Type MainWindowType,
    string? AiModelManagerUrl = null,
    TrayIconConfiguration? TrayIconConfiguration = null) : IApplicationConfiguration
{
    public string ProductAppName => ProductNameShort;

    /// <summary>
    /// Empty when the process path is unknown.
    /// </summary>
    public string ExeFilePath { get; } = Environment.ProcessPath ?? string.Empty;

    public string InstallationDirectory { get; } = AppContext.BaseDirectory;

    public Version ExeVersion { get; } = ReadExeVersion();

    /// <summary>
    /// Builds are stable unless the product version carries a pre-release tag ("-beta", "-alpha").
    /// </summary>
    public ReleaseChannel BuildReleaseChannel { get; } = ReadReleaseChannel();

    private static Version ReadExeVersion()
    {
        var path = Environment.ProcessPath;
        if (!string.IsNullOrEmpty(path) && File.Exists(path)
            && Version.TryParse(FileVersionInfo.GetVersionInfo(path).FileVersion, out var fileVersion))
        {
            return fileVersion;
        }
        return Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(0, 0, 0, 0);
    }

    /// <summary>
    /// A missing attribute yields an empty string, so the build counts as Stable. Both tags are
    /// matched ignoring case, so "-BETA" counts as Beta.
    /// </summary>
    private static ReleaseChannel ReadReleaseChannel()
    {
        var informationalVersion = Assembly.GetEntryAssembly()?
            .GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? string.Empty;
        // Alpha is checked first, so a version containing both tags is Alpha.
        if (informationalVersion.Contains("-alpha", StringComparison.OrdinalIgnoreCase))
        {
            return ReleaseChannel.Alpha;
        }
        return informationalVersion.Contains("-beta", StringComparison.OrdinalIgnoreCase) ? ReleaseChannel.Beta : ReleaseChannel.Stable;
    }
}
