/*
 * Holds app-wide constants and paths: product and device display names, update endpoints, and
 * folders built when the type is initialized, from the executable's location and the app's local
 * and temporary storage. The GetObvotoDeviceName overloads map a device type to its display name,
 * and for XLR Pro units a sub-type as well. GetObvotoDFUDeviceName wraps that name for devices in
 * firmware update mode.
 */
using Obvoto.BaseClasses.Core;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.Configuration;

internal static class Globals
{
    public const string CompanyNameShort = "Obvoto";
    public const string CompanyNameLong = "Elmetec Memory, Inc.";
    public const string AssemblyName = "Obvoto.WaveLink";
    /// <summary>
    /// A constant interpolation that joins CompanyNameShort and ProductNameShort with a space.
    /// </summary>
    public const string ProductName = $"{CompanyNameShort} Wave Link";
    public const string ProductNameShort = "Wave Link";
    public const string UriProtocol = "wavelink:";
    public const string ProductClientName = "EWLW";
    public const string ProductAppName = "EWL";

    /// <summary>
    /// Wave1 and Wave1MK2 both show this name; see the type-to-name mapping in GetObvotoDeviceName.
    /// </summary>
    public const string ObvotoDeviceNameWave1 = "Wave:1";
    public const string ObvotoDeviceNameWave3 = "Wave:3";
    public const string ObvotoDeviceNameWave3MK2 = "Wave:3 MK.2";
    public const string ObvotoDeviceNameWaveNeo = "Wave Neo";

    public const string ObvotoDeviceNameWaveXLR = "Wave XLR";
    public const string ObvotoDeviceNameWaveXLRMK2 = "Wave XLR MK.2";
    public const string ObvotoDeviceNameXLRDock = "XLR Dock";
    public const string ObvotoDeviceNameXLRDockMK2 = "XLR Dock MK.2";

    public const string ObvotoDeviceNameWaveXLRPro = "Wave XLR Pro";
    public const string ObvotoDeviceNameWaveXLRProMic1 = "XLR Mic 1";
    public const string ObvotoDeviceNameWaveXLRProMic2 = "XLR Mic 2";
    public const string ObvotoDeviceNameWaveXLRProLineIn = "Line In";
    public const string ObvotoDeviceNameWaveXLRProUSBAUX = "USB AUX";

    public const string ObvotoDeviceNameWaveGo = "Wave Go";

    public const string ObvotoDeviceNameElmetecVoxara = "VOXARA";

    public const string IconIcoFilePath = "Assets/Icon.ico";

    /// <summary>
    /// A Sentry DSN string; the local cache for that client is SentryCacheDirectory below.
    /// </summary>
    public const string SentryDSN = "https://SENTRY_PUBLIC_KEY@o0000000.ingest.us.sentry.io/0000000000000000";

    /// <summary>
    /// Contains a {0} composite-format slot, so it must go through string formatting before it is
    /// used as a URL.
    /// </summary>
    public const string SoftwareUpdateRequestServerWithPlaceholder = "https://gc-updates.obvoto.example/windows/ewlw-update/{0}/app-version-check.json.php";
    public const string DeviceUpdateRequestServerWithPlaceholder = "https://gc-updates.obvoto.example/windows/ewlw-update/{0}/device-update-check.php";
    /// <summary>
    /// Static field initializers run in textual order, so ExePath must stay above
    /// InstallationDirectory, which reads it.
    /// </summary>
    public static readonly string ExePath = Common.GetExeFilePath();

    /// <summary>
    /// Read once when the type is initialized; if this throws, the first use of Globals fails with
    /// a TypeInitializationException.
    /// </summary>
    public static readonly string AppDataDirectory = Windows.Storage.ApplicationData.Current.LocalFolder.Path;

    public static readonly string TmpDirectory = Windows.Storage.ApplicationData.Current.TemporaryFolder.Path;

    public static readonly string InstallationDirectory = Path.GetDirectoryName(ExePath);

    /// <summary>
    /// The null-forgiving operator only silences the compiler. If GetDirectoryName returned null,
    /// Path.Combine would throw ArgumentNullException during type initialization.
    /// </summary>
    public static readonly string LicensesDirectory = Path.Combine(InstallationDirectory!, "Licenses");

    public static readonly string LogfilesDirectory = Path.Combine(AppDataDirectory, "Logs");

    /// <summary>
    /// Kept under the temporary folder, unlike the logs and settings, which live in local app data.
    /// </summary>
    public static readonly string SentryCacheDirectory = Path.Combine(TmpDirectory, "Sentry");

    public static readonly string SettingsFilePath = Path.Combine(AppDataDirectory, "Settings.json");
    /// <summary>
    /// Relative key, for example "Software\Obvoto\Wave Link", built with the platform path
    /// separator.
    /// </summary>
    public static readonly string RegistryPath = Path.Combine("Software", CompanyNameShort, ProductNameShort);

    public static readonly string ObsAutoBackupDirectory = Path.Combine(AppDataDirectory, "obs-backups");

    /// <summary>
    /// A separate location from ObsAutoBackupDirectory, nested two levels below app data.
    /// </summary>
    public static readonly string ObsBackupDirectory = Path.Combine(AppDataDirectory, "Backup", "OBSBackup");

    public static readonly string SoundboardDownloadsDirectory = Path.Combine(AppDataDirectory, "SoundboardDownloads");

    public const string TrayIconPathLight = $"ms-appx:///Assets/TrayIcon.ico";
    public const string TrayIconPathDark = $"ms-appx:///Assets/TrayIcon.ico";

    public const string TrayIconGuid = "1d72a60f-bfd5-4701-b89c-f6f87fc0c799";

    /// <summary>
    /// Each device type and its Dfu counterpart map to the same name; for example, WaveXlrDfu gives
    /// "Wave XLR". WaveGo and ElmetecVoxara match only themselves. NoWaveDevice throws with an
    /// explanatory message, and any other unlisted value throws without one.
    /// </summary>
    public static string GetObvotoDeviceName
    (WaveDeviceType waveDeviceType)
    {
        return waveDeviceType switch
        {
            WaveDeviceType.Wave1 or WaveDeviceType.Wave1Dfu => ObvotoDeviceNameWave1,
            WaveDeviceType.Wave3 or WaveDeviceType.Wave3Dfu => ObvotoDeviceNameWave3,
            WaveDeviceType.Wave3MK2 or WaveDeviceType.Wave3MK2Dfu => ObvotoDeviceNameWave3MK2,
            WaveDeviceType.WaveNeo or WaveDeviceType.WaveNeoDfu => ObvotoDeviceNameWaveNeo,
            WaveDeviceType.WaveXLR or WaveDeviceType.WaveXlrDfu => ObvotoDeviceNameWaveXLR,
            WaveDeviceType.WaveXLRMk2 or WaveDeviceType.WaveXLRMk2Dfu => ObvotoDeviceNameWaveXLRMK2,
            WaveDeviceType.WaveXLRDock or WaveDeviceType.WaveXLRDockDfu => ObvotoDeviceNameXLRDock,
            WaveDeviceType.WaveXLRMk2Dock or WaveDeviceType.WaveXLRMk2DockDfu => ObvotoDeviceNameXLRDockMK2,
            WaveDeviceType.WaveXLRPro or
            WaveDeviceType.WaveXLRProDfu => ObvotoDeviceNameWaveXLRPro,
            WaveDeviceType.WaveGo => ObvotoDeviceNameWaveGo,
            WaveDeviceType.ElmetecVoxara => ObvotoDeviceNameElmetecVoxara,
            WaveDeviceType.NoWaveDevice => throw new ArgumentOutOfRangeException(nameof(waveDeviceType), waveDeviceType, "NoWaveDevice is not a valid device type"),
            _ => throw new ArgumentOutOfRangeException(nameof(waveDeviceType), waveDeviceType, null),
        };
    }

    /// <summary>
    /// For any type other than WaveXLRPro or WaveXLRProDfu, the sub-type is ignored, even an
    /// undefined one, and the single-argument overload decides.
    /// </summary>
    public static string GetObvotoDeviceName
    (WaveDeviceType waveDeviceType, XLRProSubType xlrProSubType)
    {
        // Return sub-type name, if applicable
        if (waveDeviceType is WaveDeviceType.WaveXLRPro or WaveDeviceType.WaveXLRProDfu)
        {
            // For example, WaveXLRProDfu with Mic2 gives "XLR Mic 2", and None gives the plain
            // "Wave XLR Pro" name. An undefined sub-type throws.
            return xlrProSubType switch
            {
                XLRProSubType.None => ObvotoDeviceNameWaveXLRPro,
                XLRProSubType.Mic1 => ObvotoDeviceNameWaveXLRProMic1,
                XLRProSubType.Mic2 => ObvotoDeviceNameWaveXLRProMic2,
                XLRProSubType.LineIn => ObvotoDeviceNameWaveXLRProLineIn,
                XLRProSubType.USBAux => ObvotoDeviceNameWaveXLRProUSBAUX,
                _ => throw new ArgumentOutOfRangeException(nameof(xlrProSubType), xlrProSubType, null),
            };
        }

        // Return generic device name, otherwise
        return GetObvotoDeviceName(waveDeviceType);
    }

    /// <param name="waveDeviceType">DFU mode device type</param>
    /// <returns>Readable device name, including DFU suffix</returns>
    public static string GetObvotoDFUDeviceName
    (WaveDeviceType waveDeviceType)
    {
        // For example, WaveGo gives "Obvoto Wave Go (DFU)". Types that GetObvotoDeviceName rejects
        // throw here as well.
        return $"Obvoto {GetObvotoDeviceName(waveDeviceType)} (DFU)";
    }
}
