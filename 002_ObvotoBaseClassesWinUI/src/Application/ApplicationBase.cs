using System.IO.Abstractions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.Windows.AppLifecycle;
using Microsoft.Windows.AppNotifications;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Globalization;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.Core.Networking.WebSocket;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.Core.Services;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Tasks;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Caching;
using Obvoto.BaseClasses.WinUI.Eula;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Logger;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.ProcessIcons;
using Obvoto.BaseClasses.WinUI.Promo;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Update;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// The application frame both programs derive from. It builds the services (<see cref="RegisterServices"/>),
/// keeps the program to one instance (a second launch is handed to the first, see <see cref="OnActivatedAsync"/>),
/// runs start-up (<see cref="OnPreInitializeAsync"/>, then <see cref="OnInitializeAsync"/>, which holds the EULA gate,
/// opens the main window and puts up the tray icon), routes toast clicks (<see cref="OnAppNotificationInvoked"/>) and shuts down
/// (<see cref="OnShutdownStartingAsync"/>).
/// </summary>
public abstract partial class ApplicationBase : Application, IApplicationBase
{
    /// <summary>Launch switch that starts the program without showing its main window.</summary>
    private const string SilentSwitch = "S";

    protected readonly IApplicationConfiguration _configuration;
    protected readonly DispatcherQueue _dispatcherQueue;
    protected ILogger? _log;

    private readonly ServiceProvider _services;
    private bool _shutdownHandled;
    private TrayIcon? _trayIcon;

    protected ApplicationBase(IApplicationConfiguration configuration)
    {
        Current = this;
        _configuration = configuration;
        _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

        var services = new ServiceCollection();
        RegisterServices(services);
        _services = services.BuildServiceProvider();
        Log.LoggerFactory = _services.GetRequiredService<ILoggerFactory>();
        _log = Log.LoggerFactory.CreateLogger(GetType());
        FollowLogLevelSetting();

        UnhandledException += OnUnhandledException;
    }

    /// <summary>The running application.</summary>
    public static new ApplicationBase Current { get; private set; } = null!;

    public IServiceProvider Services => _services;

    /// <summary>The main window, once start-up has created it.</summary>
    public WindowBase? MainWindow { get; private set; }

    IWindowBase? IApplicationBase.MainWindow => MainWindow;

    /// <summary>The application's windows that are open, oldest first.</summary>
    public IReadOnlyList<WindowBase> OpenWindows => WindowBase.OpenWindows;

    /// <summary>Creates a window of the type the program registered, as the main window is created.</summary>
    public T CreateWindow<T>() where T : WindowBase => Services.GetRequiredService<T>();

    /// <summary>Shows the main window and brings it to the front, creating it again if it was closed.</summary>
    public void ShowMainWindow()
    {
        if (MainWindow is null)
        {
            CreateMainWindow();
        }
        MainWindow!.AppWindow.Show();
        MainWindow.Activate();
    }

    /// <summary>
    /// Registers the services the shared code provides. Programs add theirs after calling the base.
    /// </summary>
    protected virtual void RegisterServices(ServiceCollection services)
    {
        services.AddLogging(builder => builder.AddApplicationLog(_configuration));
        services.AddSingleton(_configuration);
        services.AddSingleton<IApplicationEnvironment>(_configuration);
        services.AddSingleton<IApplicationBase>(this);
        services.AddSingleton(TimeProvider.System);
        services.AddSingleton<IFileSystem, FileSystem>();
        services.AddSingleton(_dispatcherQueue);
        services.AddSingleton<IDispatcherQueueWrapper>(new DispatcherQueueWrapper(_dispatcherQueue));
        services.AddSingleton<AppThemeWatcher>();
        services.AddSingleton<IAppThemeWatcher>(sp => sp.GetRequiredService<AppThemeWatcher>());
        services.AddSingleton<IAppCommandManager, AppCommandManager>();
        services.AddSingleton<ISettingsService>(sp => new SettingsService(
            sp.GetRequiredService<IFileSystem>(), _configuration.SettingsFilePath,
            sp.GetRequiredService<ILogger<SettingsService>>(), sp.GetService<SettingsJsonContext>()));
        services.AddSingleton<ILocalizationManager>(_ => LocalizedString.Manager);
        services.AddSingleton<IEnvironmentWrapper, EnvironmentWrapper>();
        services.AddSingleton<IRegistryWrapper, RegistryWrapper>();
        services.AddSingleton<IDialogService, DialogService>();
        services.AddSingleton<EulaViewModel>();
        services.AddSingleton<IObvotoLinkService, ObvotoLinkService>();
        services.AddSingleton<ILauncherWrapper, LauncherWrapper>();
        services.AddTransient<SettingsViewModel>();
        services.AddTransient<HelpSettingsViewModel>();
        services.AddSingleton<PromoViewModel>();
        services.AddSingleton<IProcessIconCache, ProcessIconCache>();
        services.AddSingleton<PowerManager>();
        services.AddSingleton<IPowerManager>(sp => sp.GetRequiredService<PowerManager>());
        services.AddSingleton<ISessionStatusEventsProvider>(sp => sp.GetRequiredService<PowerManager>());
        services.AddSingleton<IFactory<IDispatcherQueueWrapper>, DispatcherQueueWrapperFactory>();
        services.AddSingleton<IAppCapabilityWrapperFactory, AppCapabilityWrapperFactory>();
        services.AddSingleton<MessageOnlyWindow>();
        services.AddSingleton<IWebSocketServer, WebSocketServer>();
        services.AddSingleton<IJsonRpcServer, JsonRpcServer>();
        services.AddSingleton<INotificationCenterModel, NotificationCenterModel>();
        services.AddSingleton<NotificationCenterViewModel>();
        services.AddSingleton<ICmsNotificationProvider, EmptyCmsNotificationProvider>();
        services.AddSingleton<INotificationFeedService, NotificationFeedService>();
        services.AddSingleton<NotificationFeedViewModel>();
        services.AddSingleton<AppNotificationBridge>();
        services.AddSingleton<ToastNotificationTimeoutHandler>();
        services.AddSingleton(_ => new UpdateUrlOptions(_configuration.AppUpdateCheckUrl, _configuration.DeviceUpdateCheckUrl));
        services.AddSingleton<IUpdateUrlProvider, UpdateUrlProvider>();
        services.AddSingleton<IUpdateManager, UpdateManager>();
        services.AddSingleton<UpdateViewModel>();
        services.AddSingleton<SoftwareUpdateNotificationHandler>();
        services.AddSingleton<ITaskWrapper, TaskWrapper>();
        services.AddSingleton<IDeviceUpdateManager, DeviceUpdateManager>();
        services.AddTransient<IDriverUpdateModel, DriverUpdateModel>();
        services.AddTransient<IFirmwareUpdateModel, FirmwareUpdateModel>();
        services.AddSingleton<ITrustedInstallerExecutorFactory, TrustedInstallerExecutorFactory>();
        services.AddSingleton<IFactory<ILogger<DefaultDriverUpdateDefinition>>, LoggerFactoryOf<DefaultDriverUpdateDefinition>>();
        services.AddSingleton<IWindowsRestartWrapper, WindowsRestartWrapper>();
        services.AddSingleton(_ => new StartupTaskHelper());
        services.AddSingleton<GeneralSettingsViewModel>();
        services.AddSingleton<IInstalledApplications, InstalledApplications>();
        services.AddSingleton<IWindowWatcher, WindowWatcher>();
        services.AddSingleton<IZipFileHelper, ZipFileHelper>();
        services.AddSingleton<IPackageManagerWrapper, PackageManagerWrapper>();
        services.AddSingleton<IThumbnailProvider, ThumbnailProvider>();
        services.AddSingleton<IRegionalSettingsProvider, WindowsRegionalSettingsProvider>();
        // The application's shared HTTP client.
        services.AddSingleton(_ => new HttpClient());
        services.AddSingleton<IRemoteFileCache, RemoteFileCache>();
    }

    /// <summary>The type of the main window; by default the configuration's.</summary>
    protected virtual Type GetWindowTypeToShow() => _configuration.MainWindowType;

    /// <summary>
    /// Runs first at start-up, before any window exists.
    /// </summary>
    protected virtual Task OnPreInitializeAsync(AppActivationArguments args)
    {
        _log?.LogInformation("{App} {Version} starting ({Kind} activation)", _configuration.AppName, _configuration.ExeVersion, args.Kind);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Creates the main window and shows it, unless the program was launched with the silent switch. Until
    /// the user has accepted the EULA, the window shows it first, and the program ends if it is not accepted.
    /// </summary>
    protected virtual async Task OnInitializeAsync(AppActivationArguments args)
    {
        CreateMainWindow();
        var eula = Services.GetRequiredService<EulaViewModel>();
        if (!eula.IsEulaAccepted)
        {
            MainWindow!.Activate();
            // The dialog's primary button accepts the EULA (EulaViewModel.AcceptEula).
            await Services.GetRequiredService<IDialogService>().ShowDialogAsync<EulaContentDialog>(
                MainWindow, behaviors: DialogBehaviors.DisableWindowCloseButton);
            eula.ExitIfEulaIsNotAccepted();
        }
        if (!IsSilentLaunch(args))
        {
            MainWindow!.Activate();
        }
        SetUpTrayIcon();
        // Offers found by update checks go into the notification feed.
        Services.GetRequiredService<SoftwareUpdateNotificationHandler>();
        Services.GetRequiredService<IUpdateManager>().EnsureBackgroundUpdateTaskIsRegisteredAsync();
        if (IsUpdateCheckLaunch(args))
        {
            _ = CheckForUpdateInBackgroundAsync();
        }
        if (Services.GetService<IAppNotificationWrapper>() is not null)
        {
            // Turns toasts that Windows stopped showing into in-app notifications.
            Services.GetRequiredService<ToastNotificationTimeoutHandler>();
        }
    }

    /// <summary>
    /// Called on the UI thread when another launch of the program is redirected to this instance: shows the main
    /// window, or hands a toast click to <see cref="OnAppNotificationInvoked"/>. Programs handle the protocol and file
    /// activations after calling the base.
    /// </summary>
    protected virtual Task OnActivatedAsync(object? sender, AppActivationArguments e)
    {
        _log?.LogInformation("Activated again ({Kind})", e.Kind);
        if (IsUpdateCheckLaunch(e))
        {
            return CheckForUpdateInBackgroundAsync();
        }
        if (e.Data is AppNotificationActivatedEventArgs notification)
        {
            OnAppNotificationInvoked(AppNotificationManager.Default, notification);
        }
        if (e.Kind is ExtendedActivationKind.Launch or ExtendedActivationKind.Protocol or ExtendedActivationKind.File)
        {
            ShowMainWindow();
        }
        return Task.CompletedTask;
    }

    /// <summary>Called when the user clicks one of the program's toast notifications, also when the click started it.</summary>
    protected virtual void OnAppNotificationInvoked(AppNotificationManager sender, AppNotificationActivatedEventArgs args)
    {
        _log?.LogInformation("Toast notification invoked: {Arguments}", args.Argument);
    }

    /// <summary>
    /// Called once when the UI thread starts shutting down; the base disposes the services last.
    /// </summary>
    protected virtual async Task OnShutdownStartingAsync(DispatcherQueue sender, DispatcherQueueShutdownStartingEventArgs args)
    {
        _log?.LogInformation("Shutting down");
        _trayIcon?.Dispose();
        await _services.DisposeAsync();
    }

    protected override async void OnLaunched(LaunchActivatedEventArgs launchArgs)
    {
        try
        {
            var args = AppInstance.GetCurrent().GetActivatedEventArgs();
            var mainInstance = AppInstance.FindOrRegisterForKey(_configuration.AppName);
            if (!mainInstance.IsCurrent)
            {
                // Another instance runs: it handles this launch, and this one ends.
                await mainInstance.RedirectActivationToAsync(args);
                Exit();
                return;
            }
            mainInstance.Activated += OnInstanceActivated;
            _dispatcherQueue.ShutdownStarting += OnDispatcherShutdownStarting;
            AppNotificationManager.Default.NotificationInvoked += OnNotificationInvoked;
            AppNotificationManager.Default.Register();

            await OnPreInitializeAsync(args);
            await OnInitializeAsync(args);
            if (args.Data is AppNotificationActivatedEventArgs notification)
            {
                // A toast click started the program: handled as a click while it runs.
                OnNotificationInvoked(AppNotificationManager.Default, notification);
            }
        }
        catch (Exception ex)
        {
            _log?.LogCritical(ex, "Start-up failed");
            throw;
        }
    }

    /// <summary>
    /// Puts the configured tray icon into the notification area: a click shows the main window, its menu also
    /// exits. While <see cref="CommonSettings.KeepAppMinimized"/> is on (by default as the configuration says),
    /// closing the last window leaves the application running in the tray.
    /// </summary>
    private void SetUpTrayIcon()
    {
        if (_configuration.TrayIconConfiguration is not { } trayConfiguration)
        {
            return;
        }
        _trayIcon = new TrayIcon(trayConfiguration, _configuration.AppDisplayName, Services.GetRequiredService<ILocalizationManager>());
        _trayIcon.OpenRequested += (_, _) => ShowMainWindow();
        _trayIcon.ExitRequested += (_, _) => Exit();
        _trayIcon.Show();

        var settings = Services.GetRequiredService<ISettingsService>();
        var keepAppMinimized = CommonSettings.KeepAppMinimized with { DefaultValue = trayConfiguration.KeepAppMinimizedByDefault };
        void ApplyKeepAppMinimized() => DispatcherShutdownMode = settings.Get(keepAppMinimized)
            ? DispatcherShutdownMode.OnExplicitShutdown
            : DispatcherShutdownMode.OnLastWindowClose;
        ApplyKeepAppMinimized();
        settings.Changed += (_, key) =>
        {
            if (keepAppMinimized.Equals(key))
            {
                _dispatcherQueue.TryEnqueue(ApplyKeepAppMinimized);
            }
        };
    }

    /// <summary>Writes the log at the level of <see cref="CommonSettings.LogLevel"/>, also when it changes.</summary>
    private void FollowLogLevelSetting()
    {
        var settings = _services.GetRequiredService<ISettingsService>();
        ApplicationLog.LevelSwitch.MinimumLevel = ApplicationLog.ToLogEventLevel(settings.Get(CommonSettings.LogLevel));
        settings.Changed += (_, key) =>
        {
            if (CommonSettings.LogLevel.Equals(key))
            {
                ApplicationLog.LevelSwitch.MinimumLevel = ApplicationLog.ToLogEventLevel(settings.Get(CommonSettings.LogLevel));
            }
        };
    }

    /// <summary>Launched silently, or by the background update check, which shows no window either.</summary>
    private static bool IsSilentLaunch(AppActivationArguments args) => HasSwitch(args, SilentSwitch) || IsUpdateCheckLaunch(args);

    /// <summary>Launched by <see cref="BackgroundUpdateCheckTask"/> to check for an update.</summary>
    private static bool IsUpdateCheckLaunch(AppActivationArguments args) => HasSwitch(args, BackgroundUpdateCheckTask.CommandName.TrimStart('/'));

    private static bool HasSwitch(AppActivationArguments args, string name) =>
        args.Data is Windows.ApplicationModel.Activation.ILaunchActivatedEventArgs launch
        && CommandlineParser.Parse(launch.Arguments ?? string.Empty)
            .Any(option => name.Equals(option.Switch, StringComparison.OrdinalIgnoreCase));

    private async Task CheckForUpdateInBackgroundAsync()
    {
        try
        {
            await Services.GetRequiredService<UpdateViewModel>().CheckForUpdateAsync(UpdateCheckType.Scheduled);
        }
        catch (Exception ex)
        {
            _log?.LogError(ex, "Scheduled update check failed");
        }
    }

    private void CreateMainWindow()
    {
        MainWindow = (WindowBase)Services.GetRequiredService(GetWindowTypeToShow());
        MainWindow.Closed += OnMainWindowClosed;
    }

    private void OnMainWindowClosed(object sender, WindowEventArgs args)
    {
        if (ReferenceEquals(sender, MainWindow))
        {
            MainWindow = null;
        }
    }

    private void OnInstanceActivated(object? sender, AppActivationArguments e)
    {
        // Raised on a background thread.
        _dispatcherQueue.TryEnqueue(async () =>
        {
            try
            {
                await OnActivatedAsync(sender, e);
            }
            catch (Exception ex)
            {
                _log?.LogError(ex, "Handling an activation failed");
            }
        });
    }

    private void OnNotificationInvoked(AppNotificationManager sender, AppNotificationActivatedEventArgs args)
    {
        try
        {
            OnAppNotificationInvoked(sender, args);
        }
        catch (Exception ex)
        {
            _log?.LogError(ex, "Handling a toast notification failed");
        }
    }

    private async void OnDispatcherShutdownStarting(DispatcherQueue sender, DispatcherQueueShutdownStartingEventArgs args)
    {
        if (_shutdownHandled)
        {
            return;
        }
        _shutdownHandled = true;
        var deferral = args.GetDeferral();
        try
        {
            AppNotificationManager.Default.NotificationInvoked -= OnNotificationInvoked;
            await OnShutdownStartingAsync(sender, args);
        }
        catch (Exception ex)
        {
            _log?.LogError(ex, "Shutdown failed");
        }
        finally
        {
            deferral.Complete();
        }
    }

    private void OnUnhandledException(object sender, Microsoft.UI.Xaml.UnhandledExceptionEventArgs e)
    {
        _log?.LogCritical(e.Exception, "Unhandled exception");
    }
}
