using Windows.Storage;

namespace Obvoto.Studio.Configuration;
/// <summary>
/// These static properties and constants make up the basic global configuration of Obvoto Studio.
/// You may customize these for your project.
/// </summary>
internal static class Globals
{
    /// <summary>
    /// The short version of the company name.
    /// </summary>
    public const string CompanyNameShort = "Obvoto";

    /// <summary>
    /// The long version of the company name.
    /// </summary>
    public const string CompanyNameLong = "Northwind Hardware, Ltd.";

    /// <summary>
    /// The assembly name.
    /// </summary>
    public const string AssemblyName = "Obvoto.Studio";

    /// <summary>
    /// The short name of the product.
    /// </summary>
    public const string ProductNameShort = "Studio";

    /// <summary>
    /// This product name, displayed in the window title bar, the settings and had menu etc.
    /// </summary>
    public const string ProductName = "Obvoto Studio";

    /// <summary>
    /// This is the URI protocol for registering a custom protocol handler.
    /// </summary>
    public const string UriProtocol = "obvoto-studio:";

    /// <summary>
    /// The prefix used for the application for the log file names and such; it is unlikely that you will need to customize this.
    /// </summary>
    public const string ProductAppName = "EST";

    /// <summary>
    /// The prefix used for the client "pairing identifier" and such; it is unlikely that you will need to customize this.
    /// </summary>
    public const string ProductClientName = "ESTW";

    /// <summary>
    /// The name of local folder that contains firmware files.
    /// </summary>
    public const string FirmwareFilesFolder = "FirmwareFiles";

    /// <summary>
    /// The name of local folder that contains EDID files.
    /// </summary>
    public const string EDIDFilesFolder = "EDIDFiles";

    /// <summary>
    /// The name of icon file
    /// </summary>
    public const string IconIcoFilePath = "Assets/Icon.ico";

    /// <summary>
    /// The Sentry DSN for crash reporting.
    /// </summary>
    public const string SentryDSN = "YOUR_SENTRY_DSN";


    /// <summary>
    /// The application data directory, where the log files are stored.
    /// </summary>
    public static readonly string AppDataDirectory = ApplicationData.Current.LocalFolder.Path;

    /// <summary>
    /// The temporary  directory. (Used primarily for Sentry cache.)
    /// </summary>
    public static readonly string TmpDirectory = ApplicationData.Current.TemporaryFolder.Path;

    /// <summary>
    /// The path to the executable file.
    /// </summary>
    public static readonly string ExePath = Obvoto.BaseClasses.Core.Common.GetExeFilePath();

    /// <summary>
    /// The directory where the installation (i.e. the executable file) is located.
    /// </summary>
    public static readonly string InstallationDirectory = Path.GetDirectoryName(ExePath)!;

    /// <summary>
    /// The directory where the license files are located.
    /// </summary>
    public static readonly string LicensesDirectory = Path.Combine(InstallationDirectory, "Licenses");

    /// <summary>
    /// The application's "logfiles" directory.
    /// </summary>
    public static readonly string LogfilesDirectory = Path.Combine(AppDataDirectory, "Logs");

    /// <summary>
    /// The location of the Sentry cache directory.
    /// </summary>
    public static readonly string SentryCacheDirectory = Path.Combine(TmpDirectory, "Sentry");

    /// <summary>
    /// The default recordings directory. No tailing slash.
    /// </summary>
    public static readonly string DefaultRecordingsDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyVideos), ProductName);

    /// <summary>
    /// The path to the settings file.
    /// </summary>
    public static readonly string SettingsFilePath = Path.Combine(AppDataDirectory, "Settings.json");

    /// <summary>
    /// Registry path to save cloud related info
    /// </summary>
    public static readonly string RegistryPath = Path.Combine("Software", "Obvoto", "Studio");

    /// <summary>
    /// Update request server URL with hardware config placeholder (FilenameProduct).
    /// </summary>
    public const string UpdateRequestServerWithPlaceholder = "https://gc-updates.obvoto.example/windows/estw-update/{0}/app-version-check.json.php";

    /// <summary>
    /// Device update request server URL with hardware config placeholder (FilenameProduct).
    /// </summary>
    public const string DeviceUpdateRequestServerWithPlaceholder = "https://gc-updates.obvoto.example/windows/estw-update/{0}/device-update-check.json.php";

}
