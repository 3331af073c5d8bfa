using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.WindowsShell;

namespace Obvoto.BaseClasses.WinUI.ViewModels;

/// <summary>
/// The settings dialog's shared part: opening the log and licence folders, and the health report, which an
/// application that has one shows (<see cref="ShowHealthReport"/>) and writes (<see cref="OpenHealthReportAsync"/>).
/// </summary>
public partial class SettingsViewModel(IApplicationConfiguration appConfig, ILauncherWrapper launcher) : ObservableObject
{
    protected readonly IApplicationConfiguration _appConfig = appConfig;
    protected readonly ILauncherWrapper _launcher = launcher;

    [ObservableProperty]
    public partial bool ShowHealthReport { get; set; }

    [RelayCommand]
    private Task OpenLogfilesDirectoryAsync() => _launcher.LaunchFolderAsync(_appConfig.LogFileDirectory);

    [RelayCommand]
    private Task OpenLicensesDirectoryAsync() => _launcher.LaunchFolderAsync(_appConfig.LicenseDirectory);

    /// <summary>
    /// Where the application has a health report, writes it into the HealthReport folder of its app data and opens
    /// nothing; here, nothing.
    /// </summary>
    [RelayCommand]
    protected virtual Task OpenHealthReportAsync() => Task.CompletedTask;
}
