using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveCast.Models;
using Obvoto.WaveCast.Services;
using Obvoto.WaveCast.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.Windows.AppLifecycle;

namespace Obvoto.WaveCast;

/// <summary>
/// The Wave Cast program on the shared application frame: registers its services, starts the
/// native engine and ends it again on shutdown.
/// </summary>
public partial class App : ApplicationBase
{
    public App() : base(new ApplicationConfiguration(
        AppName: Project.AssemblyName,
        AppDisplayName: Project.ProductName,
        ProductName: Project.ProductNameShort,
        ProductNameShort: Project.ProductAppName,
        ProductClientName: Project.ProductClientName,
        CompanyName: Project.CompanyNameLong,
        CompanyNameShort: Project.CompanyNameShort,
        SentryDSN: Project.SentryDSN,
        SentryCacheDirectory: Project.SentryCacheDirectory,
        LogFileDirectory: Project.LogFileDirectory,
        LicenseDirectory: Project.LicensesDirectory,
        SettingsFilePath: Project.SettingsFilePath,
        RegistryPath: Project.RegistryPath,
        AppDataDirectory: Project.AppDataDirectory,
        TmpDirectory: Project.AppDataTempDirectory,
        IconPath: Project.IconIcoFilePath,
        AppUpdateCheckUrl: Project.UpdateRequestServer,
        DeviceUpdateCheckUrl: Project.DeviceUpdateRequestServer,
        MainWindowType: typeof(MainWindow),
        TrayIconConfiguration: TrayIconService.GetConfig()))
    {
        InitializeComponent();
        Current = this;
    }

    public static new App Current { get; private set; } = null!;

    protected override void RegisterServices(ServiceCollection services)
    {
        base.RegisterServices(services);

        services.AddTransient<MainWindow>();
        services.AddSingleton<IBackgroundUpdateCheckTaskProvider, BackgroundUpdateCheckTaskProvider>();

        // Engine connection and services
        services.AddSingleton<BackendConnection>();
        services.AddSingleton<Configuration>();
        services.AddSingleton<IStateMonitor, StateMonitor>();
        services.AddSingleton<IPermissionMonitor, PermissionMonitor>();
        services.AddSingleton<PowerEventHandler>();
        services.AddSingleton<NotificationManager>();
        services.AddSingleton<DriverUpdateViewModel>();
        services.AddSingleton<DriverUpdateService>();

        // Models
        services.AddSingleton<ApplicationModeModel>();
        services.AddSingleton<AudioDevicesModel>();
        services.AddSingleton<AudioProcessesModel>();
        services.AddSingleton<LicensingModel>();
        services.AddSingleton<MainModel>();
        services.AddSingleton<StabilityModel>();

        // View models
        services.AddSingleton<MainWindowViewModel>();
        services.AddSingleton<LicenseViewModel>();
        services.AddSingleton<ComputerViewModel>();
        services.AddSingleton<ApplicationModeViewModel>();
        services.AddSingleton<DeviceViewModel>();
        services.AddSingleton<ProcessViewModel>();
        services.AddSingleton<StabilityViewModel>();
        services.AddSingleton<AdvancedSettingsViewModel>();
    }

    protected override async Task OnInitializeAsync(AppActivationArguments args)
    {
        await base.OnInitializeAsync(args);

        // The engine reports these only once each; a toast tells the user even while the window
        // is hidden in the tray.
        var backendConnection = Services.GetRequiredService<BackendConnection>();
        var localization = Services.GetRequiredService<ILocalizationManager>();
        backendConnection.VersionMismatchFound += remoteVersion =>
            NotificationManager.SendNotificationToast(Project.ProductName, localization.GetFormatted("Toast_VersionMismatch", remoteVersion));
        backendConnection.AppCapturerFailed += () =>
            NotificationManager.SendNotificationToast(Project.ProductName, localization.Get("Toast_AppCapturerFailed"));
        backendConnection.AdapterInitFailed += () =>
            NotificationManager.SendNotificationToast(Project.ProductName, localization.Get("Toast_AdapterInitFailed"));

        // The frame already registers the app for toasts, which is what NotificationManager.Init
        // would do again; its toasts go through SendNotificationToast.
        Services.GetRequiredService<PowerEventHandler>().Init();

        InitAndStartBackend();

        // The driver check runs on its own; its outcome doesn't hold up the start.
        _ = Services.GetRequiredService<DriverUpdateService>().CheckForUpdatesAsync();
    }

    /// <summary>
    /// Every listener of the engine is created before the engine gets its callback, so no report
    /// from the start is missed. Called again, after CloseBackend, when a permission change
    /// restarts the engine.
    /// </summary>
    public void InitAndStartBackend()
    {
        Services.GetRequiredService<MainWindowViewModel>();
        Services.GetRequiredService<BackendConnection>().SetDelegate();
        _ = Services.GetRequiredService<IStateMonitor>().StartStateMachineAsync();
    }

    public void CloseBackend()
    {
        WaveCastAPI.ShutdownApplication();
    }

    /// <summary>
    /// Asks the engine to exit and waits until it has, then shuts it down.
    /// </summary>
    protected override async Task OnShutdownStartingAsync(DispatcherQueue sender, DispatcherQueueShutdownStartingEventArgs args)
    {
        Services.GetRequiredService<PowerEventHandler>().Deinit();
        WaveCastAPI.EnterExitingState();
        await Services.GetRequiredService<IStateMonitor>().WaitForExitSuccessAsync();
        CloseBackend();
        Services.GetRequiredService<IPermissionMonitor>().Dispose();

        await base.OnShutdownStartingAsync(sender, args);
    }
}
