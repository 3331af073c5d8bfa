/*
 * Holds the app's fixed names, URLs and file locations, most computed once when the class is first
 * used. Static fields initialize in the order written, so ExePath is set before
 * InstallationDirectory, which is set before LicensesDirectory. AppDataDirectory likewise comes
 * before SettingsFilePath and LogFileDirectory, and AppDataTempDirectory is filled before
 * SentryCacheDirectory.
 */
using Windows.Storage;
using static Obvoto.BaseClasses.Core.Common;
using static System.IO.Path;

namespace Obvoto.WaveCast;

internal static class Project
{
    #region Consts and Statics

    public const string CompanyNameShort = "Obvoto";
    public const string CompanyNameLong = "Example Audio Company, Inc.";

    public const string AssemblyName = "Obvoto.WaveCast";
    public const string ProductName = "Obvoto Wave Cast";
    public const string ProductNameShort = "Wave Cast";
    public const string ProductAppName = "EWC";
    public const string ProductClientName = "EWCW";

    public const string IconIcoFilePath = "Assets/AppIcon.ico";

    public const string UriProtocol = "obvoto-wave-cast:";

    public const string SentryDSN = "https://public-key@sentry.example/0";

    /// <summary>
    /// The folder objects here and the path strings below both come from ApplicationData.Current,
    /// so they name the same local and temporary folders.
    /// </summary>
    public static StorageFolder AppDataLocalFolder = ApplicationData.Current.LocalFolder;
    public static StorageFolder AppDataTempFolder = ApplicationData.Current.TemporaryFolder;

    public static readonly string AppDataTempDirectory = ApplicationData.Current.TemporaryFolder.Path;
    public static readonly string AppDataDirectory = ApplicationData.Current.LocalFolder.Path;
    public static readonly string ExePath = GetExeFilePath();
    /// <summary>
    /// Relies on ExePath already being set above; the result is the folder holding the running
    /// executable.
    /// </summary>
    public static readonly string InstallationDirectory = GetDirectoryName(ExePath);
    /// <summary>
    /// Resolves to &lt;local app data&gt;\Settings\Settings.json.
    /// </summary>
    public static readonly string SettingsFilePath = Combine(AppDataDirectory, "Settings", "Settings.json");
    /// <summary>
    /// A relative key, Software\Obvoto\Wave Cast, meant to sit under a registry hive.
    /// </summary>
    public static readonly string RegistryPath = Combine("Software", "Obvoto", "Wave Cast");

    public static readonly string LogFileDirectory = Combine(AppDataDirectory, "Logs");

    public static readonly string LicensesDirectory = Combine(InstallationDirectory, "Licenses");

    public static readonly string GetLicenseKeyLinkParameter = "wchelp_get_license_key";
    public static readonly string HelpConnectionFailedLinkParameter = "wchelp_connection_failed";

    /// <summary>
    /// Contains a {0} slot that must be filled, for example with string.Format, before the address
    /// can be requested.
    /// </summary>
    public static readonly string UpdateRequestServer = "https://updates.example/windows/ewcw-update/{0}/app-version-check.json.php";
    public static readonly string DeviceUpdateRequestServer = "https://updates.example/windows/ewcw-update/{0}/device-update-check.php";

    /// <summary>
    /// Lives under the temporary app data folder rather than the local one.
    /// </summary>
    public static readonly string SentryCacheDirectory = Combine(AppDataTempDirectory, "Sentry_WaveCast");
    #endregion
}
