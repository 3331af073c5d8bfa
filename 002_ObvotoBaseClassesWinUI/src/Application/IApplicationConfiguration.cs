using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// What an application built on <see cref="ApplicationBase"/> tells the shared code about itself: names, folders,
/// update addresses and its main window.
/// </summary>
public interface IApplicationConfiguration : IApplicationEnvironment
{
    string AppName { get; }

    string AppDisplayName { get; }

    string ProductName { get; }

    string ProductNameShort { get; }

    /// <summary>
    /// The short product identifier used in links and logs; the same as <see cref="ProductNameShort"/>.
    /// </summary>
    string ProductAppName { get; }

    string ProductClientName { get; }

    string CompanyName { get; }

    string CompanyNameShort { get; }

    string SentryDSN { get; }

    string SentryCacheDirectory { get; }

    string LogFileDirectory { get; }

    string LicenseDirectory { get; }

    string SettingsFilePath { get; }

    /// <summary>The application's key under HKEY_CURRENT_USER.</summary>
    string RegistryPath { get; }

    string IconPath { get; }

    string AppUpdateCheckUrl { get; }

    string DeviceUpdateCheckUrl { get; }

    string? AiModelManagerUrl { get; }

    Type MainWindowType { get; }

    TrayIconConfiguration? TrayIconConfiguration { get; }

    /// <summary>
    /// The release channel this build was made for.
    /// </summary>
    ReleaseChannel BuildReleaseChannel { get; }
}
