/*
 * Boots and tears down the desktop mixer application on top of ApplicationBase: it registers the
 * services, view models, windows and dialogs with the dependency-injection container, then runs
 * startup in stages. OnInitializeAsync resolves early services on the UI thread and hands the rest
 * to a background task. That task works through driver, permission and service checks, bootstraps
 * app logic, starts the WebSocket service and finally navigates to the main view, posting every UI
 * step through _dispatcherQueue. Fields filled during that startup are the shared state that
 * OnShutdownStartingAsync later reads to stop, dispose and unsubscribe. Protocol activations,
 * toast clicks and audio-device events are routed to handlers that show views, dialogs or
 * rate-limited toasts.
 */
using System.Runtime.ExceptionServices;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Tasks;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Shortcuts;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.BaseClasses.WinUI.Views;
using Obvoto.WaveLink.AppLogic.Datatypes.Exceptions;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Models.Firmware;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.DriverUpdate;
using Obvoto.WaveLink.AppLogic.Services.EventTracker;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.Notifications;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.Services.Analytics;
using Obvoto.WaveLink.Services.Marketplace;
using Obvoto.WaveLink.Services.Obs;
using Obvoto.WaveLink.Services.Settings;
using Obvoto.WaveLink.Services.StreamDeck;
using Obvoto.WaveLink.Services.WaveCast;
using Obvoto.WaveLink.Services.WebSocket;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.AudioEffects;
using Obvoto.WaveLink.ViewModels.AudioFlow;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.DriverAndPermissions;
using Obvoto.WaveLink.ViewModels.Ducking;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.ViewModels.Navigation;
using Obvoto.WaveLink.ViewModels.Obs;
using Obvoto.WaveLink.ViewModels.Onboarding;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;
using Obvoto.WaveLink.ViewModels.SampleRecorder;
using Obvoto.WaveLink.ViewModels.Settings;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Obvoto.WaveLink.Views.AudioDevices;
using Obvoto.WaveLink.Views.HWSWMixerTransition;
using Obvoto.WaveLink.Views.MixingTable;
using Obvoto.WaveLink.Views.Navigation;
using Obvoto.WaveLink.Views.Notifications;
using Obvoto.WaveLink.Views.ServiceCheck;
using Obvoto.WaveLink.Views.Settings;
using Obvoto.WaveLink.Views.Soundboard;
using Obvoto.WaveLink.Views.WaveCast;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;

using System.Diagnostics;
using System.IO.Abstractions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using CommunityToolkit.WinUI;

using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.Activation;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Windows.AppLifecycle;
using Microsoft.Windows.AppNotifications;

using Windows.UI.Popups;
using Microsoft.Windows.AppNotifications.Builder;

namespace Obvoto.WaveLink;

/// <summary>
///     Provides application-specific behavior to supplement the default Application class.
/// </summary>
public partial class App : ApplicationBase
{
    /// <summary>
    /// Minimum gap between two toasts about a blocked default-device change; input and output are
    /// throttled separately, each against its own timestamp field below.
    /// </summary>
    private readonly TimeSpan _blockedDefaultDeviceChangeNotificationInterval = TimeSpan.FromMinutes(2);
    /// <summary>
    /// Resolved on the UI thread in OnInitializeAsync before the background task starts; its events
    /// are subscribed only near the end of that task and unsubscribed during shutdown, which skips
    /// the step while the field is still null.
    /// </summary>
    private IAudioDeviceManager? _audioDeviceManager;

    /// <summary>
    /// Set only after the background startup resolves the service, and started right after that;
    /// shutdown calls StopAsync only when it is non-null, so a startup that failed earlier skips
    /// the stop.
    /// </summary>
    private WebSocketService? _webSocketService;
    /// <summary>
    /// Source of the action items; its Initialized result gates the first-start check, and its
    /// ActionItemsChanged event re-runs HandlePermissions once startup has subscribed to it.
    /// </summary>
    private DriverAndPermissionsService? _driverAndPermissionsService;
    /// <summary>
    /// Null until OnInitializeAsync assigns it; RestoreCompactWindows and HandleFirstAppStart
    /// return early while it is null.
    /// </summary>
    private ISettingsService? _settingsService;
    /// <summary>
    /// Becomes true only after the driver install/update toast was actually shown, which suppresses
    /// every later attempt for the rest of the process lifetime.
    /// </summary>
    private bool _driverUpdateRequiredToastShown;
    /// <summary>
    /// True while one ShowDriverUpdateRequiredToastIfWindowHiddenAsync call is awaiting the toast,
    /// so a second caller that runs during that await returns instead of showing a duplicate.
    /// </summary>
    private bool _driverUpdateRequiredToastInFlight;
    private NotificationCenterViewModel? _notificationCenterViewModel;
    /// <summary>
    /// Starts at DateTime.MinValue so the first blocked-change event always passes the interval
    /// check: Now minus MinValue is far larger than two minutes.
    /// </summary>
    private DateTime _latestBlockedDefaultInputDeviceChangeNotification = DateTime.MinValue;
    private DateTime _latestBlockedDefaultOutputDeviceChangeNotification = DateTime.MinValue;
    /// <summary>
    /// Resolved and started near the end of startup; shutdown takes a final snapshot and then
    /// disposes it.
    /// </summary>
    private WaveLinkSnapShot? _waveLinkSnapShot;
    /// <summary>
    /// The event tracker is resolved on the thread pool so its construction does not hold up the UI
    /// thread; shutdown awaits this task to get the instance and dispose it.
    /// </summary>
    private Task<IEventTrackerService>? _eventTrackerServiceTask;
    /// <summary>
    /// Resolved on the UI thread late in startup and disposed at shutdown; the same singleton also
    /// backs IXlrProChannelOverflowState through a forwarding registration.
    /// </summary>
    private XLRProSoftwareHardwareMixerTransitionHelper? _xlrProTransitionHelper;
    /// <summary>
    /// Resolved early in OnInitializeAsync and disposed at shutdown when it was set.
    /// </summary>
    private ObvotoDeviceConnectionErrorService? _obvotoDeviceConnectionErrorService;
    /// <summary>
    /// Written on the UI thread by OnMainWindowClosed and read by the background startup task when
    /// deciding whether the driver prompt also needs a toast; volatile makes the write visible
    /// across those threads.
    /// </summary>
    private volatile bool _mainWindowClosedDuringStartup;
    /// <summary>
    /// Set first in OnShutdownStartingAsync so that a window close raised while shutting down does
    /// not schedule a driver toast check.
    /// </summary>
    private bool _isShuttingDown;

    // Read/Write from the UI thread only. Guards against re-dispatching a toast for the same protocol link starting the app.
    private Uri? _lastProtocol;

    /// <summary>
    ///     Indicates whether AppLogic has been fully initialized.
    /// </summary>
    public bool IsAppLogicInitialized { get; private set; }

    /// <summary>
    ///     Initializes the singleton application object. This is the first line of authored code
    ///     executed, and as such is the logical equivalent of main() or WinMain().
    /// </summary>
    public App()
        : base(new ApplicationConfiguration(
            AppName: "Obvoto.WaveLink",
            AppDisplayName: "Obvoto Wave Link",
            ProductName: "Wave Link",
            ProductNameShort: "EWL",
            ProductClientName: "EWLW",
            CompanyName: "Elmetec Memory, Inc.",
            CompanyNameShort: "Obvoto",
            SentryDSN: "<SENTRY_DSN>",
            SentryCacheDirectory: Globals.SentryCacheDirectory,
            LogFileDirectory: Globals.LogfilesDirectory,
            LicenseDirectory: Globals.LicensesDirectory,
            SettingsFilePath: Globals.SettingsFilePath,
            RegistryPath: Globals.RegistryPath,
            AppDataDirectory: Globals.AppDataDirectory,
            TmpDirectory: Globals.TmpDirectory,
            IconPath: "Assets/Icon.ico",
            AppUpdateCheckUrl: "https://updates.example/windows/ewlw-update/{0}/app-version-check.json.php",
            DeviceUpdateCheckUrl: "https://updates.example/windows/ewlw-update/{0}/device-update-check.php",
            MainWindowType: typeof(MainWindow),
            TrayIconConfiguration: new TrayIconConfiguration(
                TrayIcon: "ms-appx:///Assets/TrayIcon.ico",
                TrayIconHover: "ms-appx:///Assets/TrayIcon.ico",
                TrayIconId: new Guid("1d72a60f-bfd5-4701-b89c-f6f87fc0c799"),
                KeepAppMinimizedByDefault: true
            )))
    {
        // Loads the application's XAML-declared resources before anything else in the constructor
        // runs.
        InitializeComponent();
        // Current is assigned only here, so the null-forgiven static is not usable before this
        // constructor has run.
        Current = this;
    }

    public static App Current { get; private set; } = null!;

    /// <summary>
    /// Narrows the base window to this app's MainWindow with a cast; a null base window stays null,
    /// which is why callers use null-conditional access throughout.
    /// </summary>
    internal new MainWindow? MainWindow => (MainWindow?)base.MainWindow;

    // To set the default language of the app, set the language in settings.json in AppData folder.
    // To get the default language for the WinUI components, configure the language for the app "Wave Link.exe".
    protected override async Task OnPreInitializeAsync(AppActivationArguments args)
    {
        // Migrates stored presentation-mode settings before the base pre-initialization runs, so
        // everything after it reads the migrated values.
        PresentationModeSettingsMigration.Run(Services.GetRequiredService<ISettingsService>());

        await base.OnPreInitializeAsync(args);
    }

    /// <summary>
    ///     Invoked when the application is launched.
    /// </summary>
    /// <param name="args">Details about the launch request and process.</param>
    protected override async Task OnInitializeAsync(AppActivationArguments args)
    {
        // Runs before any service is resolved, so other processes with this executable's name are
        // terminated before this instance starts its own work.
        KillAnyGhostProcesses();

        // Raise the log level to Information if it is currently set to a more verbose level
        try
        {
            ISettingsService settingsService = Services.GetRequiredService<ISettingsService>();
            LogLevel currentLogLevel = settingsService.Get<LogLevel>(Configuration.Settings.LogLevel);
            // LogLevel orders Trace (0) and Debug (1) below Information (2), so only those two
            // verbose levels are raised; Warning and higher are kept as stored.
            if (currentLogLevel < LogLevel.Information)
            {
                settingsService.Set(Configuration.Settings.LogLevel, LogLevel.Information);
            }
        }
        catch (Exception ex)
        {
            // A failure here is only logged and startup continues; _log is used null-conditionally
            // throughout, so a missing logger silently drops the message.
            _log?.LogWarning(ex, "Failed to enforce minimum log level");
        }

        // The base initialization runs after the log-level enforcement, so the stored level is
        // already adjusted when it runs.
        await base.OnInitializeAsync(args);
        // Started without awaiting; the task is awaited only during shutdown, where a resolution
        // failure is logged instead of thrown.
        _eventTrackerServiceTask = Task.Run(() => Services.GetRequiredService<IEventTrackerService>());

        // Resolve services needed in this method and keep them for possible use in OnShutdownStartingAsync
        _audioDeviceManager = Services.GetRequiredService<IAudioDeviceManager>();
        _driverAndPermissionsService = Services.GetRequiredService<DriverAndPermissionsService>();
        _settingsService = Services.GetRequiredService<ISettingsService>();

        // Backup triggers are registered early so they are armed before anything can change settings
        Services.GetRequiredService<SettingsAutoBackupService>();
        // Like the backup service above, these guards are resolved only for their construction
        // side effects; the container keeps the singleton instances alive.
        Services.GetRequiredService<ObsBreakingUpdateGuardService>();
        Services.GetRequiredService<SettingsBackupUpdateGuardService>();

        // Toasts should be available right away, so initialize these services early
        _notificationCenterViewModel = Services.GetRequiredService<NotificationCenterViewModel>();
        // Resolved for construction only, so navigation and level-meter flushing exist before the
        // first toast or view needs them.
        Services.GetRequiredService<IWindowNavigationService>();
        Services.GetRequiredService<ILevelMeterUiFlush>();

        IDriverUpdateService driverUpdateService = Services.GetRequiredService<IDriverUpdateService>();
        ITlSetupFxRegistryReader tlSetupFxRegistryReader = Services.GetRequiredService<ITlSetupFxRegistryReader>();
        IAppLogicBootstrapper appLogicBootstrapper = Services.GetRequiredService<IAppLogicBootstrapper>();
        ILoadingStatusService loadingStatus = Services.GetRequiredService<ILoadingStatusService>();
        _obvotoDeviceConnectionErrorService = Services.GetRequiredService<ObvotoDeviceConnectionErrorService>();
        IAnalytics analytics = Services.GetRequiredService<IAnalytics>();
        TimeProvider timeProvider = Services.GetRequiredService<TimeProvider>();
        // The startup time is stamped from the injected TimeProvider at this point, after the base
        // initialization and the early service resolution above.
        analytics.AppStartupTime = timeProvider.GetUtcNow();

        // Evaluated on the UI thread from the activation arguments before the background task
        // begins; the result later decides whether the driver prompt also raises a toast.
        bool shouldShowMainWindowOnStartup = ShouldShowMainWindowOnStartup(args);

        // Use static constructor to immediately load all icons on app start
        RuntimeHelpers.RunClassConstructor(typeof(Views.Resources.Icons.IconDefinitions).TypeHandle);

        // Everything inside runs on a thread-pool thread and is not awaited, so OnInitializeAsync
        // returns while startup continues; each UI step inside is marshalled through
        // _dispatcherQueue, and failures are caught at the bottom of this lambda.
        _ = Task.Run(async () =>
        {
            try
            {
                // The status moves from Loading to HandlingActionItems while driver and permission
                // screens may appear, then back to Loading once the bootstrapper has finished.
                loadingStatus.SetStatus(LoadingStatus.Loading);

                // If wavelink se is not running do not proceed with the initialization.
                if (driverUpdateService.IsDriverInstalled)
                {
                    // If the service is not running and the user exits from its dialog, this
                    // throws OperationCanceledException, which the catch below swallows so startup
                    // stops without an error.
                    await HandleWavelinkSEService();
                }

                loadingStatus.SetStatus(LoadingStatus.HandlingActionItems);

                // Show the update screen whenever a driver update becomes available later on.
                driverUpdateService.DriverUpdateBecameAvailable += () => HandleDriverMissingOrUpdateAvailable(driverUpdateService, showToastIfWindowHidden: true, isAppInitializing: !IsAppLogicInitialized);
                // The update handler above is attached before this call, so it already receives
                // notifications raised from here on; the handler reads IsAppLogicInitialized at
                // the moment the event fires and passes its negation as isAppInitializing.
                await driverUpdateService.InitializeAsync(args);

                // Check for incomplete driver installation (TL-Setup-FX.exe exists but install product not detected)
                // This can happen when: MSI install in progress, restart pending, registry read failure, or cancelled setup
                // This must be checked early because IsDriverInstalled could return true due to TL-Setup-FX.exe existing,
                // but the user hasn't actually completed the installation.
                TlSetupFxInstallResult? lastInstallResult = tlSetupFxRegistryReader.ReadLastResult();
                // The pattern matches only a non-null result with a non-zero exit code; a missing
                // result or exit code 0 skips the failure screen. Example: a stored exit code of 1
                // blocks startup here until the user retries or ignores.
                if (lastInstallResult is not null and { ExitCode: not 0 })
                {
                    await HandleDriverUpdateFailedAfterRestart(lastInstallResult);
                }

                // Wait for permissions to be assessed before proceeding (max 10 seconds).
                // If timeout occurs, we postpone the first-start check to the next start
                bool permissionsAssessed = await WaitForPermissionStateAsync();

                // On the first start of the app, the user is shown the driver and permissions view.
                if (permissionsAssessed)
                {
                    // When the assessment timed out this is skipped and IsFirstAppStart stays
                    // true, so the first-start check runs again on the next launch.
                    await HandleFirstAppStart();
                }

                // A toast is requested when the window was not going to be shown at startup or the
                // user closed it meanwhile, so someone who sees no window still learns of the
                // pending driver install. Example: a silent tray launch makes
                // shouldShowMainWindowOnStartup false, so showToastIfWindowHidden is true.
                await HandleDriverMissingOrUpdateAvailable(driverUpdateService, showToastIfWindowHidden: !shouldShowMainWindowOnStartup || _mainWindowClosedDuringStartup, isAppInitializing: true);
                // Passing true routes the microphone-permission screen through the navigation
                // service and returns to the loading state afterwards, instead of showing it over
                // the main view.
                await HandlePermissions(true);

                // Await the creation of the services required by the app
                await appLogicBootstrapper.InitializeAsync(args);
                loadingStatus.SetStatus(LoadingStatus.Loading);
                // Runs on the UI thread and is awaited, so the main output view model reloads from
                // the freshly bootstrapped app logic before the WebSocket service starts.
                await _dispatcherQueue.EnqueueAsync(() =>
                {
                    MainOutputDeviceViewModel mainOutputDeviceViewModel = Services.GetRequiredService<MainOutputDeviceViewModel>();
                    mainOutputDeviceViewModel.ReloadFromAppLogic();
                });

                await _dispatcherQueue.EnqueueAsync(() =>
                {
                    // Start the simulated Obvoto device that generates fake level-meter samples on presentation
                    // markers. No-op outside presentation mode. Driven by markers rather than a settings
                    // subscription, because the device list is wiped at the start of every presentation run.
                    Services.GetRequiredService<IPresentationFakeDevices>().Start();
                });

                // Resolved through the dispatcher so that construction happens on the UI thread,
                // while StartAsync is then awaited from the background thread.
                _webSocketService = await _dispatcherQueue.EnqueueAsync(() => Services.GetRequiredService<WebSocketService>());
                await _webSocketService.StartAsync();

                // Handle protocol links using AppActivation if present
                HandleProtocolIfNeeded(GetProtocolUri(args));

                // Subscribed only after app logic is bootstrapped; shutdown removes these same
                // four handlers, three on the audio device manager and one on the
                // driver-and-permissions service.
                _audioDeviceManager.BlockedDefaultInputDeviceChange += ShowBlockedDefaultInputDeviceChangeNotification;
                _audioDeviceManager.BlockedDefaultOutputDeviceChange += ShowBlockedDefaultOutputDeviceChangeNotification;
                _audioDeviceManager.WindowsAudioServiceNotRunningDetected += ShowWindowsAudioServiceNotRunningNotification;
                _driverAndPermissionsService.ActionItemsChanged += OnDriverAndPermissionsActionItemsChanged;

                // From here on, a DriverUpdateBecameAvailable event restores navigation to Main
                // rather than Loading, because the handler reads this flag when it fires.
                IsAppLogicInitialized = true;
                _waveLinkSnapShot = await _dispatcherQueue.EnqueueAsync(() => Services.GetRequiredService<WaveLinkSnapShot>());
                // The snapshot timer starts only after initialization is flagged complete;
                // shutdown takes one last snapshot before disposing the object.
                _waveLinkSnapShot.StartTimer();

                // Always keep the app in Tray after launching it.
                // The MainWindow is always open (but might not be shown to the user) to keep the app alive.
                // Disable opening and closing the app in the general in this viewmodel to avoid any user interactions from the app itself.
                Services.GetRequiredService<GeneralSettingsViewModel>().KeepAppMinimized = true;

                _xlrProTransitionHelper = await _dispatcherQueue.EnqueueAsync(() =>
                    Services.GetRequiredService<XLRProSoftwareHardwareMixerTransitionHelper>());

                // Leaves the loading state for the main view; the compact windows are restored
                // only after this, as the RestoreCompactWindows summary requires.
                Services.GetRequiredService<IWindowNavigationService>().SetDesiredState(AppNavigationState.Main, null);

                await _dispatcherQueue.EnqueueAsync(RestoreCompactWindows);
                await _dispatcherQueue.EnqueueAsync(() =>
                {
                    // The hotkey manager is initialized against the main window only when one
                    // exists; otherwise this startup path leaves the soundboard hotkeys
                    // uninitialized.
                    if (MainWindow is { } mainWindow)
                    {
                        Services.GetRequiredService<SoundboardHotkeyManager>().Initialize(mainWindow);
                    }
                });
            }
            catch (IncompleteDriverInstallationException ex)
            {
                // The remaining steps of the try block are not resumed; after the user finishes
                // the incomplete-install screen, the window is switched to its loading view.
                _log?.LogError(ex, "Driver installation is incomplete. Showing driver install screen.");

                await HandleIncompleteDriverInstallation(driverUpdateService);
            }
            catch (OperationCanceledException)
            {
                // We threw ourselves in HandleWavelinkSEService - do nothing.
            }
            catch (Exception ex)
            {
                _log?.LogError(ex, "Error during AppLogic initialization");

                // The exception is re-thrown on the UI thread through ExceptionDispatchInfo, which
                // keeps its original stack trace; otherwise it would stay inside the
                // fire-and-forget task that nobody awaits.
                _dispatcherQueue.TryEnqueue(() =>
                {
                    ExceptionDispatchInfo.Capture(ex).Throw();
                });
            }
        });
    }

    /// <summary>
    /// Restore Compact Mix and Horizontal Compact windows if they were open the last time the app was closed.
    /// This needs to run <i>after</i> the loading screen closes, as otherwise the 'MainWindow.VerticalScrollbarVisibility = UserHideable;'
    /// will override the visibility change that the Compact Mix manages.
    /// </summary>
    private void RestoreCompactWindows()
    {
        // Null only when OnInitializeAsync has not assigned it yet; nothing is restored then.
        if (_settingsService == null)
        {
            return;
        }

        IWindowNavigationService windowNavigationService = Services.GetRequiredService<IWindowNavigationService>();
        // Both flags are checked independently, so both compact windows can reopen together.
        if (_settingsService.Get<bool>(WaveLinkSettings.CompactViewOpen))
        {
            windowNavigationService.OpenOrFocusCompactView();
        }

        if (_settingsService.Get<bool>(WaveLinkSettings.HorizontalCompactViewOpen))
        {
            windowNavigationService.OpenOrFocusHorizontalCompactView();
        }
    }

    /// <summary>
    /// Returns whether the driver-and-permissions service finished assessing within ten seconds.
    /// WaitAsync throws TimeoutException when the wait elapses, which is mapped to false; the
    /// awaited result itself can also be false.
    /// </summary>
    private async Task<bool> WaitForPermissionStateAsync()
    {
        // Without the service there is nothing to wait for, so the state counts as assessed and
        // the first-start check proceeds.
        if (_driverAndPermissionsService == null)
        {
            return true;
        }

        bool permissionsAssessed;
        try
        {
            permissionsAssessed = await _driverAndPermissionsService.Initialized.WaitAsync(TimeSpan.FromSeconds(10));
        }
        catch (TimeoutException)
        {
            permissionsAssessed = false;
        }

        if (!permissionsAssessed)
        {
            _log?.LogWarning("Permission state unknown, postponing the first-start check to the next start");
        }

        return permissionsAssessed;
    }

    /// <summary>
    /// Clears the IsFirstAppStart flag after the check whether or not the driver-and-permissions
    /// view had to be shown, so the view appears on a first start at most once.
    /// </summary>
    private async Task HandleFirstAppStart()
    {
        if (_settingsService == null)
        {
            return;
        }

        if (_settingsService.Get<bool>(WaveLinkSettings.IsFirstAppStart))
        {
            // Only show the driver and permissions view when there are action items pending.
            if (_driverAndPermissionsService is { HasActionItems: true })
            {
                // Awaited until the user completes the view, so startup pauses here; navigation
                // then returns to Loading for the remaining startup steps.
                await _dispatcherQueue.EnqueueAsync(async () =>
                {
                    IWindowNavigationService windowNavigationService = Services.GetRequiredService<IWindowNavigationService>();
                    DriverAndPermissionsViewModel vm = Services.GetRequiredService<DriverAndPermissionsViewModel>();
                    windowNavigationService.SetDesiredState(AppNavigationState.DriverAndPermissions, vm);
                    await vm.NotifyFinished.Task;
                    windowNavigationService.SetDesiredState(AppNavigationState.Loading, null);
                });
            }

            _settingsService.Set(WaveLinkSettings.IsFirstAppStart, false);
        }
    }

    /// <summary>
    /// Shows the driver-and-permissions view only when microphone-access items are pending. During
    /// startup it uses the navigation service and awaits completion; later, from
    /// ActionItemsChanged, it shows the view directly on MainWindow.
    /// </summary>
    private async Task HandlePermissions(bool isAppInitializing)
    {
        // Comparing with true also covers a null service, which skips the view.
        if (_driverAndPermissionsService?.HasMicAccessActionItems != true)
        {
            return;
        }

        if (isAppInitializing)
        {
            await _dispatcherQueue.EnqueueAsync(async () =>
            {
                IWindowNavigationService windowNavigationService = Services.GetRequiredService<IWindowNavigationService>();
                DriverAndPermissionsViewModel vm = Services.GetRequiredService<DriverAndPermissionsViewModel>();
                windowNavigationService.SetDesiredState(AppNavigationState.DriverAndPermissions, vm);
                await vm.NotifyFinished.Task;
                windowNavigationService.SetDesiredState(AppNavigationState.Loading, null);
            });
            return;
        }

        await _dispatcherQueue.EnqueueAsync(async () => await ShowDriverAndPermissionsView());
    }

    private async Task ShowDriverAndPermissionsView()
    {
        // The IsShowingDriverAndPermissionsView guard keeps repeated ActionItemsChanged events
        // from stacking another view while one is open; any pending action item qualifies here,
        // not only microphone access.
        if (MainWindow is not null && !MainWindow.IsShowingDriverAndPermissionsView && _driverAndPermissionsService?.HasActionItems == true)
        {
            DriverAndPermissionsViewModel viewModel = Services.GetRequiredService<DriverAndPermissionsViewModel>();
            MainWindow.ShowDriverAndPermissionsView(viewModel);
            await viewModel.NotifyFinished.Task;
            // MainWindow is read again after the await because the window may be gone by the time
            // the user finishes.
            MainWindow?.ShowMainView();
        }
    }

    /// <summary>
    /// If the checked service is not running, shows a modal dialog and then checks again; a service
    /// that is still stopped ends the app.
    /// </summary>
    private async Task HandleWavelinkSEService()
    {
        IWavelinkSEServiceChecker checker = Services.GetRequiredService<IWavelinkSEServiceChecker>();
        if (checker.IsServiceRunning())
        {
            return;
        }

        await _dispatcherQueue.EnqueueAsync(async () =>
        {
            // Polls every 50 ms for up to 10 seconds, about 200 tries, until the main window has a
            // XamlRoot for the dialog to attach to; on timeout the dialog is skipped.
            DateTime deadline = DateTime.UtcNow.AddSeconds(10);
            while (MainWindow?.XamlRoot == null && DateTime.UtcNow < deadline)
            {
                await Task.Delay(50);
            }

            if (MainWindow?.XamlRoot == null)
            {
                _log?.LogWarning("HandleWavelinkSEService: MainWindow XamlRoot not available after timeout, skipping dialog");
                return;
            }

            var dialogService = Services.GetRequiredService<IDialogService>();
            // Awaited to completion, so the check below sees the state after the user closed the
            // dialog.
            await dialogService.ShowDialogAsync<WavelinkSEServiceNotRunningDialog>(
                MainWindow,
                behaviors: DialogBehaviors.IsModal);
        });

        // Bypass RetryOnErrorDialogView (unusable while exiting) and leave the loop by exiting the app hard.
        if (!checker.IsServiceRunning())
        {
            // Exit is queued on the UI thread and the exception unwinds the background startup
            // task, whose catch for OperationCanceledException ends it silently.
            _dispatcherQueue.TryEnqueue(() => Microsoft.UI.Xaml.Application.Current.Exit());
            throw new OperationCanceledException("WavelinkSEService is not running; user chose to exit.");
        }
    }

    /// <summary>
    /// Does nothing unless the driver service asks for the prompt. Otherwise it navigates to the
    /// update screen, optionally requests a toast, blocks until the screen reports completion,
    /// removes the driver toast by tag and group, and restores navigation.
    /// </summary>
    private async Task HandleDriverMissingOrUpdateAvailable(
        IDriverUpdateService driverUpdateService,
        bool showToastIfWindowHidden = false,
        bool isAppInitializing = false)
    {
        if (driverUpdateService.ShouldShowDriverUpdatePrompt)
        {
            IWindowNavigationService windowNavigationService = Services.GetRequiredService<IWindowNavigationService>();
            DriverMissingOrUpdateAvailableViewModel viewModel = Services.GetRequiredService<DriverMissingOrUpdateAvailableViewModel>();
            windowNavigationService.SetDesiredState(AppNavigationState.DriverUpdateRequired, viewModel);

            // Queue toast before blocking on NotifyFinished so it fires even if the window is closed.
            if (showToastIfWindowHidden)
            {
                // The toast attempt finishes before the wait below starts; inside, it returns
                // without a toast when the window is visible or a toast was already shown.
                await _dispatcherQueue.EnqueueAsync(async () => await ShowDriverUpdateRequiredToastIfWindowHiddenAsync(driverUpdateService));
            }

            // First wait for the update screen to display until the user has finished the installation or has chosen to ignore it for this session.
            await viewModel.NotifyFinished.Task;

            // Remove any stale toast notifications now that the update screen has been handled
            await Services.GetRequiredService<IAppNotificationWrapper>().RemoveByTagAndGroupAsync("driverUpdateRequired", "driverUpdate");

            RestoreNavigationAfterDriverUpdate(windowNavigationService, isAppInitializing);
        }
    }

    /// <summary>
    /// During startup the app goes back to Loading, because the startup task moves to Main itself
    /// at its end; after startup it goes straight to Main.
    /// </summary>
    internal static void RestoreNavigationAfterDriverUpdate(IWindowNavigationService navigationService, bool isAppInitializing)
    {
        navigationService.SetDesiredState(isAppInitializing ? AppNavigationState.Loading : AppNavigationState.Main, null);
    }

    /// <summary>
    /// App commands decide first: if any are present the result is true unless AreCommandsSilent
    /// reports them silent. Otherwise a switch named S in any letter case, or a startup-task launch
    /// while KeepAppMinimized is on, makes the result false.
    /// </summary>
    private bool ShouldShowMainWindowOnStartup(AppActivationArguments args)
    {
        IActivatedEventArgs? launchArgs;
        try
        {
            launchArgs = args?.Data as IActivatedEventArgs;
        }
        catch (COMException ex)
        {
            // If we cannot read the launch arguments, we assume the main window will be visible and thus we do not need to guard against showing a compact window 'on top'.
            _log?.LogWarning(ex, "Could not read activation arguments; assuming the main window will be shown");
            return true;
        }

        ILaunchActivatedEventArgs? launchActivatedArgs = launchArgs as ILaunchActivatedEventArgs;

        // A missing or non-launch argument object yields an empty string, so no options and no app
        // commands are found.
        List<(string Switch, string Parameter)> commandlineOptions = CommandlineParser.Parse(launchActivatedArgs?.Arguments ?? string.Empty);

        IAppCommandManager appCommandManager = Services.GetRequiredService<IAppCommandManager>();
        IReadOnlyList<(IAppCommand Command, string Parameter)> appCommands = appCommandManager.GetAppCommands(commandlineOptions);

        if (appCommands.Count > 0)
        {
            return !appCommandManager.AreCommandsSilent(appCommands);
        }

        bool isSilentLaunch = commandlineOptions.Any(parameter => "S".Equals(parameter.Switch, StringComparison.OrdinalIgnoreCase));

        // When the setting is not stored, its default comes from the tray configuration, which
        // this app's constructor sets to true; a missing tray configuration falls back to false.
        bool isStartupTaskLaunchWhileAppIsMinimized =
            launchArgs?.Kind == ActivationKind.StartupTask
            && Services.GetRequiredService<ISettingsService>().Get(CommonSettings.KeepAppMinimized with { DefaultValue = _configuration.TrayIconConfiguration?.KeepAppMinimizedByDefault ?? false });

        // Example: a startup-task launch with KeepAppMinimized unset uses the default true and
        // yields false, while a plain launch without switches yields true.
        return !isSilentLaunch && !isStartupTaskLaunchWhileAppIsMinimized;
    }

    /// <summary>
    /// Builds the update view model by hand in DriverIncompleteInstallation mode instead of
    /// resolving it, shows it directly on MainWindow, and after completion switches the window back
    /// to its loading view.
    /// </summary>
    private async Task HandleIncompleteDriverInstallation(IDriverUpdateService driverUpdateService)
    {
        await _dispatcherQueue.EnqueueAsync(async () =>
        {
            DriverMissingOrUpdateAvailableViewModel vm = new(
                driverUpdateService,
                Services.GetRequiredService<ILocalizationManager>(),
                Services.GetRequiredService<IObvotoLinkService>(),
                Services.GetRequiredService<ILogger<DriverMissingOrUpdateAvailableViewModel>>(),
                DriverMissingOrUpdateAvailableViewModel.UIMode.DriverIncompleteInstallation);

            MainWindow?.ShowDriverMissingOrUpdateAvailableView(vm);
            await vm.NotifyFinished.Task;
            MainWindow?.ShowLoadingView();
        });
    }

    internal void OnMainWindowClosed()
    {
        // After shutdown has started, closing the window schedules nothing.
        if (_isShuttingDown)
        {
            return;
        }

        // When KeepAppMinimized is off, nothing is recorded or scheduled; the default is the tray
        // configuration's KeepAppMinimizedByDefault.
        if (!Services.GetRequiredService<ISettingsService>().Get(CommonSettings.KeepAppMinimized with { DefaultValue = _configuration.TrayIconConfiguration?.KeepAppMinimizedByDefault ?? false }))
        {
            return;
        }

        // Set even after startup has finished; only the startup task reads it.
        _mainWindowClosedDuringStartup = true;
        // An async lambda on the dispatcher has nobody to report exceptions to, so the body
        // catches and logs them.
        _dispatcherQueue.TryEnqueue(async () =>
        {
            try
            {
                if (Services.GetRequiredService<IWindowNavigationService>().DesiredState != AppNavigationState.DriverUpdateRequired)
                {
                    return;
                }
                await ShowDriverUpdateRequiredToastIfWindowHiddenAsync(Services.GetRequiredService<IDriverUpdateService>());
            }
            catch (Exception ex)
            {
                _log?.LogError(ex, "Failed to check for driver update notification after MainWindow closed");
            }
        });
    }

    private async Task HandleDriverUpdateFailedAfterRestart(TlSetupFxInstallResult tlSetupFxResult)
    {
        // Show update screen with error-focused content and retry options
        IDriverUpdateService driverUpdateService = Services.GetRequiredService<IDriverUpdateService>();
        IWindowNavigationService windowNavigationService = Services.GetRequiredService<IWindowNavigationService>();
        DriverMissingOrUpdateAvailableViewModel viewModel = new(
            driverUpdateService,
            Services.GetRequiredService<ILocalizationManager>(),
            Services.GetRequiredService<IObvotoLinkService>(),
            Services.GetRequiredService<ILogger<DriverMissingOrUpdateAvailableViewModel>>(),
            DriverMissingOrUpdateAvailableViewModel.UIMode.DriverIncompleteInstallation,
            tlSetupFxResult);

        // Unlike HandleIncompleteDriverInstallation, this goes through the navigation service
        // rather than calling MainWindow directly, and it passes the install result so the screen
        // can show it.
        windowNavigationService.SetDesiredState(AppNavigationState.DriverUpdateRequired, viewModel);

        // Wait for the update screen to be dismissed
        // This ensures the app doesn't proceed until the user either retries or ignores
        await viewModel.NotifyFinished.Task;

        windowNavigationService.SetDesiredState(AppNavigationState.Loading, null);
    }

    /// <summary>
    /// Performs graceful cleanup during application shutdown.
    /// </summary>
    /// <param name="sender">The dispatcher raising the shutdown event.</param>
    /// <param name="args">The arguments describing shutdown start.</param>
    protected override async Task OnShutdownStartingAsync(DispatcherQueue sender, DispatcherQueueShutdownStartingEventArgs args)
    {
        // The flag goes first so window-close callbacks stop scheduling work, the snapshot is
        // taken before its object is disposed, and event handlers are detached before the base
        // shutdown runs. Each step checks its field, so a shutdown after a partial startup only
        // undoes what was set up.
        _isShuttingDown = true;

        if (_waveLinkSnapShot != null)
        {
            _waveLinkSnapShot.TakeSnapShot();
            _waveLinkSnapShot.Dispose();
        }

        if (_eventTrackerServiceTask != null)
        {
            // Awaiting the startup task yields the tracker, and the using declaration disposes it
            // at the end of this block; if resolution had failed, the exception surfaces here and
            // is only logged.
            try
            {
                using IEventTrackerService eventTrackerService = await _eventTrackerServiceTask;
            }
            catch (Exception ex)
            {
                _log?.LogWarning(ex, "Failed to resolve IEventTrackerService during shutdown");
            }
        }

        if (_webSocketService != null)
        {
            await _webSocketService.StopAsync();
        }

        _xlrProTransitionHelper?.Dispose();
        _obvotoDeviceConnectionErrorService?.Dispose();

        if (_audioDeviceManager != null)
        {
            _audioDeviceManager.BlockedDefaultInputDeviceChange -= ShowBlockedDefaultInputDeviceChangeNotification;
            _audioDeviceManager.BlockedDefaultOutputDeviceChange -= ShowBlockedDefaultOutputDeviceChangeNotification;
            _audioDeviceManager.WindowsAudioServiceNotRunningDetected -= ShowWindowsAudioServiceNotRunningNotification;
        }

        if (_driverAndPermissionsService != null)
        {
            _driverAndPermissionsService.ActionItemsChanged -= OnDriverAndPermissionsActionItemsChanged;
        }

        // Static wizard helpers tear down any active routing instance and restore pending
        // output-mix mute states through the audio mixer before the base shutdown runs.
        WizardXlrProAudioRoutingHelper.TeardownActiveInstanceOnShutdown();
        WizardAudioMuteHelper.RestorePendingOutputMixMuteStates(Services.GetRequiredService<IAudioMixer>());

        await base.OnShutdownStartingAsync(sender, args);
    }

    /// <inheritdoc/>
    protected override void RegisterServices(ServiceCollection services)
    {
        // Base registrations go first, so the app's own registrations follow them in the
        // collection; with Microsoft.Extensions.DependencyInjection the last registration of a
        // service type is the one GetRequiredService returns.
        base.RegisterServices(services);

        // Startup screens
        services.AddTransient<MainWindow, MainWindow>();
        // Windows are transient, so each resolution creates a new window instance.
        services.AddTransient<CompactMixesWindow, CompactMixesWindow>();
        services.AddTransient<HorizontalCompactWindow, HorizontalCompactWindow>();

        // Loading screen
        services.AddSingleton<LoadingViewModel, LoadingViewModel>();

        // Main
        services.AddSingleton<MainViewModel, MainViewModel>();

        // Devices
        services.AddSingleton<DeviceListViewModel, DeviceListViewModel>();
        // The Lazy wrapper is itself a singleton that resolves the view model only on the first
        // Value access, letting consumers depend on it without constructing it during their own
        // construction.
        services.AddSingleton<Lazy<DeviceListViewModel>>(sp => new Lazy<DeviceListViewModel>(() => sp.GetRequiredService<DeviceListViewModel>()));
        // These factory registrations forward the interfaces to the concrete singleton above, so
        // all of them share one DeviceListViewModel instead of creating separate instances.
        services.AddSingleton<IDeviceListViewModel>(sp => sp.GetRequiredService<DeviceListViewModel>());
        services.AddSingleton<INavigationDeviceSource>(sp => sp.GetRequiredService<DeviceListViewModel>());
        services.AddSingleton<NavigationViewModel, NavigationViewModel>();
        services.AddSingleton<IDfuDeviceState, DeviceSupportServiceDfuDeviceStateAdapter>();
        // Forwards to the XLRProSoftwareHardwareMixerTransitionHelper singleton registered further
        // down; the order does not matter because the factory runs only when the interface is
        // resolved.
        services.AddSingleton<IXlrProChannelOverflowState>(sp => sp.GetRequiredService<XLRProSoftwareHardwareMixerTransitionHelper>());
        services.AddSingleton<DeviceNavigationCoordinator, DeviceNavigationCoordinator>();
        services.AddSingleton<IDeviceNavigationCoordinator>(sp => sp.GetRequiredService<DeviceNavigationCoordinator>());
        services.AddSingleton<Lazy<IDeviceNavigationCoordinator>>(sp => new Lazy<IDeviceNavigationCoordinator>(() => sp.GetRequiredService<IDeviceNavigationCoordinator>()));

        // General Settings
        services.AddTransient<Obvoto.BaseClasses.WinUI.Views.SettingsView>();
        // The base settings view-model type resolves to the app's own subclass, so base code
        // asking for SettingsViewModel gets WaveLinkSettingsViewModel.
        services.AddTransient<Obvoto.BaseClasses.WinUI.ViewModels.SettingsViewModel, WaveLinkSettingsViewModel>();

        // Audio Effects
        services.AddTransient<AudioEffectsSettingsViewModel, AudioEffectsSettingsViewModel>();
        // Plugins
        services.AddTransient<ManagePluginsViewModel, ManagePluginsViewModel>();

        // Ducking
        services.AddTransient<DuckingSettingsViewModel, DuckingSettingsViewModel>();

        // Presentation Mode display adapter (reads the settings service; stateless across runs)
        services.AddSingleton<IPresentationModeDisplay, PresentationModeDisplay>();
        // Realistic fake app registry + icons backing the Presentation Mode settings rows and dropdown labels
        services.AddSingleton<IPresentationFakeAppCatalog, PresentationFakeAppCatalog>();
        services.AddSingleton<IPresentationFakeAppIcons, PresentationFakeAppIcons>();
        // Factory resolving PresentationModeSettingsViewModel dependencies lazily
        services.AddSingleton<Func<PresentationModeSettingsViewModel>>(serviceProvider => () =>
        {
            MixingTableViewModel mixingTable = serviceProvider.GetRequiredService<MixingTableViewModel>();
            return new PresentationModeSettingsViewModel(
                serviceProvider.GetRequiredService<IPresentationMode>(),
                mixingTable.InputChannelList,
                serviceProvider.GetRequiredService<IPresentationFakeAppStore>(),
                serviceProvider.GetRequiredService<IPresentationFakeAppIcons>(),
                serviceProvider.GetRequiredService<IPresentationFakeAppCatalog>(),
                serviceProvider.GetRequiredService<IPresentationFakeDeviceStore>());
        });

        // Audio Devices
        services.AddSingleton<MainOutputDeviceViewModel>();
        services.AddTransient<OutputDevicePriorityDialog>();

        // Marketplace
        services.AddSingleton<MarketplaceDownloadFileHandler, MarketplaceDownloadFileHandler>();
        services.AddSingleton<MarketplaceHelper, MarketplaceHelper>();
        services.AddSingleton<MarketplacePageNavigator>();
        // Both interfaces forward to one MarketplacePageNavigator instance, so navigation and
        // pending requests go to the same object.
        services.AddSingleton<IMarketplacePageNavigator>(sp => sp.GetRequiredService<MarketplacePageNavigator>());
        services.AddSingleton<IMarketplacePendingRequest>(sp => sp.GetRequiredService<MarketplacePageNavigator>());

        // WebSocket
        services.AddSingleton<WebSocketService>();
        // Deferred access to the WebSocket singleton; the startup task resolves the same instance
        // directly and starts it.
        services.AddSingleton<Lazy<WebSocketService>>(sp => new Lazy<WebSocketService>(() => sp.GetRequiredService<WebSocketService>()));

        // XLR Pro 
        services.AddSingleton<XLRProSoftwareHardwareMixerTransitionHelper>();
        services.AddSingleton<IHwMixerInputSelectionService, HwMixerInputSelectionService>();
        services.AddSingleton<ObvotoDeviceConnectionErrorService>();
        // Dialogs are transient, so each time one is shown it is a newly created control.
        services.AddTransient<XLRProInitializingDialog>();
        services.AddTransient<XLRProAdjustMixerConfigDialog>();
        services.AddTransient<XLRProSwitchingToSoftwareDialog>();
        services.AddTransient<XLRProSelectChannelsDialog>();
        services.AddTransient<XLRProConfirmChannelSelectionDialog>();
        services.AddTransient<XLRProApplyingConfigDialog>();

        // Preferred Input / Output device viewmodel
        services.AddSingleton<PreferredInputOutputDeviceViewModel>();
        services.AddSingleton<IBrickedObvotoDeviceViewModelFactory, BrickedObvotoDeviceViewModelFactory>();

        // WaveCast Settings
        services.AddTransient<WaveCastSettingsViewModel, WaveCastSettingsViewModel>();
        services.AddTransient<WaveCastFirstConnectionDialog>();
        services.AddSingleton<RemoteMixerViewModel>();
        services.AddSingleton<Lazy<RemoteMixerViewModel>>(sp => new Lazy<RemoteMixerViewModel>(() => sp.GetRequiredService<RemoteMixerViewModel>()));
        services.AddSingleton<WaveCastConnectionViewModel>();

        // WaveCast monitoring device state provider (resolves IMonitoringDeviceStateProvider
        // to the existing MainOutputDeviceViewModel so the helper does not need to hold
        // a direct reference to it).
        services.AddSingleton<IMonitoringDeviceStateProvider>(sp =>
            sp.GetRequiredService<MainOutputDeviceViewModel>());
        services.AddSingleton<Obvoto.WaveLink.AppLogic.Services.WaveCast.IMixIconDefaultsProvider, Obvoto.WaveLink.Services.WaveCast.MixIconDefaultsProvider>();
        services.AddTransient<WaveCastRoutingConflictDialog>();
        services.AddSingleton<Obvoto.WaveLink.Services.WaveCast.IWaveCastRoutingConflictPromptService,
            Obvoto.WaveLink.Services.WaveCast.WaveCastRoutingConflictPromptService>();
        services.AddSingleton<Obvoto.WaveLink.Services.WaveCast.IWaveCastConnectionApprovalDialogService,
            Obvoto.WaveLink.Services.WaveCast.WaveCastConnectionApprovalDialogService>();
        services.AddTransient<WaveCastOnboardingDialog>();
        services.AddTransient<WaveCastLocationAccessDialog>();
        services.AddSingleton<Obvoto.WaveLink.Services.WaveCast.IWaveCastOnboardingPromptService,
            Obvoto.WaveLink.Services.WaveCast.WaveCastOnboardingPromptService>();
        services.AddSingleton<WaveCastLicensingViewModel>();
        services.AddSingleton<WaveCastStartupErrorViewModel>();

        // Driver Update
        services.AddSingleton<DriverUpdateViewModel>();
        // Backs the check in HandleWavelinkSEService; its not-running dialog is transient like the
        // other dialogs.
        services.AddSingleton<IWavelinkSEServiceChecker, WavelinkSEServiceChecker>();
        services.AddTransient<WavelinkSEServiceNotRunningDialog>();

        // Driver and Permissions
        services.AddSingleton<DriverAndPermissionsService, DriverAndPermissionsService>();
        services.AddSingleton<IWindowNavigationService, WindowNavigationService>();
        services.AddTransient<DriverAndPermissionsViewModel>();
        // Transient, so each resolution builds a separate view model; the instances built by hand
        // elsewhere in this class pass an explicit UI mode instead.
        services.AddTransient<DriverMissingOrUpdateAvailableViewModel>();

        // Background update checks
        services.AddSingleton<IBackgroundUpdateCheckTaskProvider, BackgroundUpdateCheckTaskProvider>();

        // ObvotoDevice
        services.AddTransient<IObvotoDevicePropertiesViewModelFactory, ObvotoDevicePropertiesViewModelFactory>();
        services.AddTransient<ObvotoDeviceSettingsViewModel>();

        services.AddTransient<ISampleRecorderViewModelFactory, SampleRecorderViewModelFactory>();
        services.AddTransient<IWizardViewModelFactory, WizardViewModelFactory>();
        services.AddSingleton<OnboardingWizardLauncher, OnboardingWizardLauncher>();

        // Level meters (WPM-519)
        services.AddSingleton<ILevelMeterUiFlush, LevelMeterUiFlush>();

        // Mixing Table
        services.AddSingleton<MixingTableViewModel, MixingTableViewModel>();

        // Audio Flow
        services.AddSingleton<AudioFlowViewModel, AudioFlowViewModel>();

        // Soundboard
        services.AddSingleton<SoundboardViewModel, SoundboardViewModel>();
        services.AddSingleton<IFileSystemEx, FileSystemEx>();
        services.AddSingleton<IAudioPeaksService, AudioPeaksService>();
        services.AddSingleton<IGlobalHotkeyListener, GlobalHotkeyListener>();
        services.AddSingleton<SoundboardHotkeyManager, SoundboardHotkeyManager>();
        services.AddSingleton<IEmojiCatalog, EmojiCatalog>();
        services.AddSingleton<ISoundboardStreamDeckExporter, SoundboardStreamDeckExporter>();
        // Built with a factory so that the download directory from Globals and a client derived
        // from the shared HttpClient can be passed to the constructor.
        services.AddSingleton<ISoundboardDownloadService>(sp => new SoundboardDownloadService(
            SoundboardDownloadService.CreateHttpClient(sp.GetRequiredService<HttpClient>()),
            sp.GetRequiredService<ISoundboardAllowedHostsProvider>(),
            sp.GetRequiredService<IFileSystem>(),
            Globals.SoundboardDownloadsDirectory,
            sp.GetRequiredService<ILogger<SoundboardDownloadService>>()));
        services.AddSingleton<ISoundConversionService>(sp => new SoundConversionService(
            sp.GetRequiredService<IFileSystem>(),
            Globals.SoundboardDownloadsDirectory,
            sp.GetRequiredService<ILogger<SoundConversionService>>()));
        services.AddSingleton<IDialogReadinessProbe, DialogReadinessProbe>();
        services.AddSingleton<IStreamDeckAppLauncher, StreamDeckAppLauncher>();
        services.AddSingleton<SoundboardStreamDeckAnnouncement>();
        services.AddSingleton<SoundboardImportLauncher>();
        services.AddSingleton<Lazy<SoundboardImportLauncher>>(sp =>
            new Lazy<SoundboardImportLauncher>(() => sp.GetRequiredService<SoundboardImportLauncher>()));
        services.AddSingleton<Lazy<SoundboardViewModel>>(sp =>
            new Lazy<SoundboardViewModel>(() => sp.GetRequiredService<SoundboardViewModel>()));
        services.AddSingleton<SoundboardDeepLinkHandler>();
        services.AddTransient<SoundboardHotkeyInUseDialog>();
        services.AddTransient<SoundboardDeleteSoundsDialog>();
        services.AddTransient<SoundboardImportDialog>();
        services.AddTransient<SoundboardStreamDeckAnnouncementDialog>();
        services.AddTransient<SoundboardImageCropDialog>();

        // Mixing Table
        services.AddTransient<IMixingTableInputChannelViewModelFactory, MixingTableInputChannelViewModelFactory>();
        services.AddTransient<IMixingTableOutputMixViewModelFactory, MixingTableOutputMixViewModelFactory>();
        services.AddTransient<MixingTableInputChannelDialog>();
        services.AddTransient<MixingTableOutputMixDialog>();
        services.AddTransient<PluginScanProgressDialog>();
        services.AddTransient<PluginScanNoResultsDialog>();
        services.AddTransient<PluginScanResultDialog>();
        services.AddTransient<Vst2FolderCheckDialog>();
        services.AddTransient<UnblockAllPluginsDialog>();
        services.AddTransient<ObsBreakingUpdateDialog>();
        services.AddTransient<ObsRestorePromptDialog>();
        services.AddSingleton<MixingTableInputsOutputsSortingHelper>();
        // The sorting helper is one instance exposed both as its interface and as
        // IMixerOrderNotifier.
        services.AddSingleton<IMixingTableInputsOutputsSortingHelper>(sp => sp.GetRequiredService<MixingTableInputsOutputsSortingHelper>());
        services.AddSingleton<IMixerOrderNotifier>(sp => sp.GetRequiredService<MixingTableInputsOutputsSortingHelper>());

        // Ducking
        services.AddTransient<IDuckingTableViewModelFactory, DuckingTableViewModelFactory>();

        // Audio Effects
        services.AddTransient<AudioEffectListViewModel, AudioEffectListViewModel>();
        services.AddTransient<IAudioEffectListViewModelFactory, AudioEffectListViewModelFactory>();
        services.AddTransient<IAudioEffectViewModelFactory, AudioEffectViewModelFactory>();
        services.AddSingleton<IAudioEffectClipboardService, AudioEffectClipboardService>();


        // Onboarding
        services.AddTransient<MixingViewOnboardingViewModel, MixingViewOnboardingViewModel>();

        // Firmware Update
        services.AddTransient<IObvotoDeviceFirmwareUpdateOperationFactory, ObvotoDeviceFirmwareUpdateOperationFactory>();
        services.AddTransient<IObvotoDeviceFirmwareUpdateDefinitionFactory, ObvotoDeviceFirmwareUpdateDefinitionFactory>();

        // Auto Backup
        services.AddSingleton<SettingsAutoBackupService, SettingsAutoBackupService>(sp =>
            new SettingsAutoBackupService(
                Globals.SettingsFilePath,
                sp.GetRequiredService<ISettingsService>(),
                sp.GetRequiredService<IFileSystem>(),
                sp.GetRequiredService<TimeProvider>(),
                sp.GetRequiredService<ILogger<SettingsAutoBackupService>>()));
        services.AddSingleton<SettingsBackupUpdateGuardService>();
        services.AddSingleton<IAppRestartService, AppRestartService>();
        // Restore and auto backup both receive the same settings file path from Globals, so they
        // work on the same file.
        services.AddSingleton<ISettingsRestoreService, SettingsRestoreService>(sp =>
            new SettingsRestoreService(
                Globals.SettingsFilePath,
                sp.GetRequiredService<ISettingsService>(),
                sp.GetRequiredService<IFileSystem>(),
                sp.GetRequiredService<TimeProvider>(),
                sp.GetRequiredService<IAppRestartService>(),
                sp.GetRequiredService<ILogger<SettingsRestoreService>>()));
        services.AddTransient<BackupRestoreSettingsViewModel>();
        services.AddTransient<BackupRestoreConfirmDialog>();

        // OBS Studio Integration
        services.AddSingleton<IProcessQuery, ProcessQuery>();
        services.AddSingleton<IObsWebSocketService, ObsWebSocketService>();
        services.AddSingleton<IObsDetectionService, ObsDetectionService>();
        services.AddSingleton<ObsDataService>();
        services.AddSingleton<ObsBackupService>();
        services.AddSingleton<ObsRestoreService>();
        services.AddSingleton<ObsAutoBackupService>();
        services.AddSingleton<ObsBackupListService>();
        services.AddSingleton<ObsPageViewModel>();
        services.AddSingleton<ObsBreakingUpdateGuardService>();
        // Both interfaces forward to the ObsBreakingUpdateGuardService singleton that
        // OnInitializeAsync resolves early, so that early construction also serves them.
        services.AddSingleton<IObsPendingUpdateInstall>(sp => sp.GetRequiredService<ObsBreakingUpdateGuardService>());
        services.AddSingleton<IObsRestoreDecision>(sp => sp.GetRequiredService<ObsBreakingUpdateGuardService>());

        // Double monitoring warning
        services.AddSingleton<IDoubleMonitoringWarningHelperFactory, DoubleMonitoringWarningHelperFactory>();

        // App notification wrapper
        services.AddSingleton<IAppNotificationWrapper, AppNotificationWrapper>();

        // Notification bridges
        services.AddSingleton<IWaveLinkNotificationBridge, WaveLinkNotificationBridge>();
        services.AddSingleton<IMarketplaceNotificationBridge, MarketplaceNotificationBridge>();
        services.AddSingleton<IWaveCastNotificationBridge, WaveCastNotificationBridge>();

        services.AddSingleton<IRemoteMixerControlBridge, RemoteMixerControlBridge>();
        services.AddSingleton<IRemoteMixerCommandHandler, RemoteMixerCommandHandler>();

        // Analytics
        services.AddSingleton<WaveLinkSnapShot, WaveLinkSnapShot>();
        services.AddSingleton<WaveLinkAnalytics, WaveLinkAnalytics>();
        // The analytics interfaces forward to one WaveLinkAnalytics instance, so the startup time
        // set through IAnalytics lands on the same object that serves IMainOutputDeviceAnalytics.
        services.AddSingleton<IAnalytics>(provider => provider.GetRequiredService<WaveLinkAnalytics>());
        services.AddSingleton<IMainOutputDeviceAnalytics>(provider => provider.GetRequiredService<WaveLinkAnalytics>());

        // Marketplace
        services.AddMarketplace(new MarketplaceConfiguration(
            AppName: "Obvoto Wave Link",
            DeepLinkPath: "wavelink-v2",
            ProtocolScheme: "wavelink://",
            ProductUid: "wavelink-v2",
            IsStandalone: true));

        // AppLogic
        AppLogicServices.Register(services);
    }

    /// <summary>
    /// Handles activations of the already running app; the protocol URI is read before the base
    /// call and routed after it, queued to the UI thread.
    /// </summary>
    protected override async Task OnActivatedAsync(object? sender, AppActivationArguments e)
    {
        Uri? link = GetProtocolUri(e);

        await base.OnActivatedAsync(sender, e);

        HandleProtocolIfNeeded(link);
    }

    /// <summary>
    /// Returns the URI only for protocol activations; other kinds, a null argument or data that is
    /// not IProtocolActivatedEventArgs give null, and a COMException while reading is logged and
    /// also gives null.
    /// </summary>
    private Uri? GetProtocolUri(AppActivationArguments? activationArgs)
    {
        try
        {
            return activationArgs?.Kind == ExtendedActivationKind.Protocol
            ? (activationArgs.Data as IProtocolActivatedEventArgs)?.Uri
            : null;
        }
        catch (COMException ex)
        {
            _log?.LogWarning(ex, "Could not read the protocol activation arguments");
            return null;
        }
    }

    /// <summary>
    /// Queues routing on the UI thread because _lastProtocol may only be touched there; a failure
    /// is logged with scheme and host only, not the full link.
    /// </summary>
    private void HandleProtocolIfNeeded(Uri? link)
    {
        if (link == null)
        {
            return;
        }

        _dispatcherQueue.TryEnqueue(() =>
        {
            try
            {
                RouteProtocol(link);
            }
            catch (Exception ex)
            {
                _log?.LogError(ex, "Failed to handle the {Scheme}://{Host} link", link.Scheme, link.Host);
            }
        });
    }

    /// <summary>
    /// Soundboard links are handled every time, even when repeated; other links go to the
    /// marketplace helper unless they equal the previous non-soundboard link.
    /// </summary>
    private void RouteProtocol(Uri link)
    {
        if (SoundboardDeepLink.IsSoundboardLink(link))
        {
            // Meter streams and OBS are only wired on MainWindow; resurface it before handling the link.
            ShowMainWindow();
            Services.GetRequiredService<SoundboardDeepLinkHandler>().HandleAsync(link);
            return;
        }

        // Equal URI means toast spam - only restart when not equal
        if (_lastProtocol is not null && Uri.Compare(_lastProtocol, link, UriComponents.AbsoluteUri, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0)
        {
            // Example: the same marketplace link arriving twice in a row is handled once; links
            // that differ only in letter case or escaping also count as equal, because the
            // absolute URIs are compared unescaped and case-insensitively. A different link in
            // between resets this.
            return;
        }

        _lastProtocol = link;
        Services.GetRequiredService<MarketplaceHelper>().HandleDeepLinkAsync(link);
    }

    /// <summary>
    /// An async void event handler has no caller to observe its exceptions, so everything is caught
    /// and logged here.
    /// </summary>
    private async void OnDriverAndPermissionsActionItemsChanged(object? sender, EventArgs e)
    {
        try
        {
            await HandlePermissions(false);
        }
        catch (Exception ex)
        {
            _log?.LogError(ex, "Failed to handle driver and permissions action items change");
        }
    }

    /// <summary>
    /// Brings the main window forward for any toast click, then handles only the
    /// showPluginScanResult action by opening the scan-result dialog with the stored result;
    /// without a stored result nothing is shown.
    /// </summary>
    protected override void OnAppNotificationInvoked(AppNotificationManager sender, AppNotificationActivatedEventArgs args)
    {
        base.OnAppNotificationInvoked(sender, args);

        // Queued on the UI thread; the try keeps an exception from escaping the async lambda.
        _dispatcherQueue.TryEnqueue(async () =>
        {
            try
            {
                // When showing notification handler that opens new windows, the Soundboard emoji font fails to populate as buttons get hidden
                // until the window clicks the X button, or closes because of some other reason. Bumping the MainWindow to front fixes this issue.
                ShowMainWindow();
                MainWindow?.Activate();

                if (MainWindow is null)
                {
                    return;
                }

                // TryGetValue skips toasts that carry no action argument.
                if (args.Arguments.TryGetValue("action", out string? action) && action == "showPluginScanResult")
                {
                    PluginScanResult? scanResult = Services.GetRequiredService<IAudioPluginHostService>().PluginScanResult;
                    if (scanResult is null)
                    {
                        return;
                    }
                    IDialogService dialogService = Services.GetRequiredService<IDialogService>();
                    // The dialog result is discarded; the scan result is set on the dialog through
                    // the configure callback.
                    _ = await dialogService.ShowDialogAsync<PluginScanResultDialog>(MainWindow, dlg => dlg.ScanResult = scanResult);
                }
            }
            catch (Exception ex)
            {
                _log?.LogError(ex, "Failed to handle app notification activation");
            }
        });
    }

    /// <summary>
    /// Shows the driver install/update toast at most once per process, and only while the main
    /// window is not visible. A missing driver always qualifies; an installed driver qualifies only
    /// when an update is available.
    /// </summary>
    private async Task ShowDriverUpdateRequiredToastIfWindowHiddenAsync(IDriverUpdateService driverUpdateService)
    {
        bool ownsToastAttempt = false;

        try
        {
            if (MainWindow?.Visible == true)
            {
                return;
            }

            if (_driverUpdateRequiredToastShown || _driverUpdateRequiredToastInFlight)
            {
                return;
            }

            // This one flag picks both the title key and the description key below.
            bool isInitialInstall = !driverUpdateService.IsDriverInstalled;

            // Only show toast if there is actually something to notify about: a missing driver needs
            // an initial install, while an outdated driver only needs a new update.
            if (!isInitialInstall && !driverUpdateService.IsDriverUpdateAvailable)
            {
                return;
            }

            // Claimed before the await so a concurrent caller sees the flag; ownsToastAttempt lets
            // only this call clear it in finally, even after an exception.
            _driverUpdateRequiredToastInFlight = true;
            ownsToastAttempt = true;

            // The tag and group match the removal in HandleDriverMissingOrUpdateAvailable, which
            // clears this toast once the update screen is done.
            AppNotification notification = new AppNotificationBuilder()
                .AddText(LocalizedString.Get(isInitialInstall ? "Driver_Title_Missing" : "Driver_Title_UpdateAvailable"))
                .AddText(LocalizedString.Get(isInitialInstall ? "Driver_Description_Missing" : "Driver_Toast_Description_UpdateAvailable"))
                .SetDuration(AppNotificationDuration.Long)
                .SetTag("driverUpdateRequired")
                .SetGroup("driverUpdate")
                .BuildNotification();

            bool toastShown = await Services.GetRequiredService<IAppNotificationWrapper>().ShowAsync(notification);

            // A failed show leaves _driverUpdateRequiredToastShown false, so a later call may try
            // again.
            if (toastShown)
            {
                _driverUpdateRequiredToastShown = true;
                _log?.LogInformation("Showed proactive toast notification for required driver install/update");
            }
        }
        catch (Exception ex)
        {
            _log?.LogError(ex, "Error showing toast notification for required driver install/update");
        }
        finally
        {
            if (ownsToastAttempt)
            {
                _driverUpdateRequiredToastInFlight = false;
            }
        }
    }

    /// <summary>
    /// Shows at most one toast per two-minute window for blocked default input changes. Example:
    /// after a toast, an event 90 seconds later is suppressed, and one 125 seconds later shows a
    /// new toast and resets the timestamp.
    /// </summary>
    private void ShowBlockedDefaultInputDeviceChangeNotification(object? sender, EventArgs e)
    {
        try
        {
            if (DateTime.Now - _latestBlockedDefaultInputDeviceChangeNotification < _blockedDefaultDeviceChangeNotificationInterval)
            {
                return; // Do not show notification too often
            }

            AppNotification notification = new AppNotificationBuilder()
                .AddText(LocalizedString.Get("PreferredInputDevice_ToastNotificationIfLocked"))
                .BuildNotification();

            AppNotificationManager.Default.Show(notification);
            _log?.LogInformation("Showed toast notification for blocked system default input device change");
            // The timestamp is updated only after Show returns, so a throwing Show leaves the
            // throttle open for the next event.
            _latestBlockedDefaultInputDeviceChangeNotification = DateTime.Now;
        }
        catch (Exception ex)
        {
            _log?.LogError(ex, "Error showing toast notification for blocked system default input device change");
        }
    }

    private void ShowBlockedDefaultOutputDeviceChangeNotification(object? sender, EventArgs e)
    {
        try
        {
            // Same throttling as the input handler but with its own timestamp, so input and output
            // toasts do not suppress each other.
            if (DateTime.Now - _latestBlockedDefaultOutputDeviceChangeNotification < _blockedDefaultDeviceChangeNotificationInterval)
            {
                return; // Do not show notification too often
            }

            AppNotification notification = new AppNotificationBuilder()
                .AddText(LocalizedString.Get("PreferredOutputDevice_ToastNotificationIfLocked"))
                .BuildNotification();

            AppNotificationManager.Default.Show(notification);
            _log?.LogInformation("Showed toast notification for blocked system default output device change");
            _latestBlockedDefaultOutputDeviceChangeNotification = DateTime.Now;
        }
        catch (Exception ex)
        {
            _log?.LogError(ex, "Error showing toast notification for blocked system default output device change");
        }
    }

    /// <summary>
    /// Queues the message to the in-app notification center rather than showing a system toast.
    /// </summary>
    private void ShowWindowsAudioServiceNotRunningNotification(object? sender, EventArgs e)
    {
        try
        {
            // Launch must happen on the UI thread
            _dispatcherQueue.TryEnqueue(() =>
            {
                _notificationCenterViewModel?.QueueNotification(WaveLinkNotifications.WindowsAudioServiceNotRunning);
            });
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Error showing notification for Windows audio service not running");
        }
    }

    /// <summary>
    /// The base's window request always resolves to MainWindow, the same type passed as
    /// MainWindowType in the constructor.
    /// </summary>
    protected override Type GetWindowTypeToShow()
    {
        return typeof(MainWindow);
    }

    /// <summary>
    /// Terminates every other process with the same name as this one, comparing IDs with
    /// Environment.ProcessId so the current process survives. Each Process object is disposed; an
    /// exception on any process ends the loop and is ignored.
    /// </summary>
    private static void KillAnyGhostProcesses()
    {
        try
        {
            using Process currentProcess = Process.GetCurrentProcess();

            foreach (Process process in Process.GetProcessesByName(currentProcess.ProcessName))
            {
                using (process)
                {
                    if (process.Id != Environment.ProcessId)
                    {
                        // Kill ends the other process at once, without letting it run its own
                        // shutdown code.
                        process.Kill();
                    }
                }
            }
        }
        catch
        {
            // We cannot kill our ghost process (not enough rights?), so just ignore it.
        }
    }
}
