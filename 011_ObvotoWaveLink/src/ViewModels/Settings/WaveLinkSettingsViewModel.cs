/*
 * Adds the health-report action to the shared settings view model. It is shown only in
 * Preview-channel builds, and it saves a report with an archive into a HealthReport folder under
 * the app data directory.
 */
using System.IO;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.WaveLink.AppLogic.Services.HealthReport;

namespace Obvoto.WaveLink.ViewModels.Settings;

public class WaveLinkSettingsViewModel : SettingsViewModel
{
    private readonly HealthReportService _reportService;

    public WaveLinkSettingsViewModel(
        IApplicationConfiguration appConfig,
        ILauncherWrapper launcher,
        HealthReportService reportService) : base(appConfig, launcher)
    {
        _reportService = reportService;

        ShowHealthReport = appConfig.BuildReleaseChannel == ReleaseChannel.Preview;
    }

    protected override async Task OpenHealthReportAsync()
    {
        var folder = Path.Combine(_appConfig.AppDataDirectory, "HealthReport");
        // The app data directory is passed as the source and the HealthReport subfolder as the
        // destination.
        await _reportService.SaveReportWithArchiveAsync(_appConfig.AppDataDirectory, folder);
    }
}
