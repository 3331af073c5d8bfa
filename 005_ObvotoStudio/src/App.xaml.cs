/*
 * Starts up, runs and shuts down the desktop studio app on top of ApplicationBase.
 * RegisterServices builds the dependency-injection container, and OnInitializeAsync then brings
 * the app up in a fixed order: build-expiration check, native device library, asset manifest, main
 * view model and device registry, prompter, shortcuts, base initialization, background services,
 * and finally any install request from the launch arguments. OnActivatedAsync copies a protocol
 * URI or file path out of each activation, lets the base finish activation, and then routes the
 * copy to OAuth completion, a deferred install, or the marketplace orchestrator.
 * OnShutdownStartingAsync stops the services kept in fields in roughly reverse order and
 * deinitializes the native library last.
 */
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Shortcuts;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.MFComponents.Logging;
using Obvoto.MFComponents.MediaCapture;
using Obvoto.Prompter;
using Obvoto.Prompter.Navigation;
using Obvoto.Studio.Common.Navigation;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Obvoto.Studio.Common.Services.Enumeration;
using Obvoto.Studio.Common.Services.Entitlements;
using Obvoto.Studio.Common.Services.Tracking;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Ui.Dialogs;
using Obvoto.Studio.Marketplace;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Models.EDID;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Services;
using Obvoto.Studio.Services.Diagnostics;
using Obvoto.Studio.Services.PreviewToPrompter;
using Obvoto.Studio.Services.ProductRatings;
using Obvoto.Studio.Services.Tracking;
using Obvoto.Studio.Services.Shortcuts;
using Obvoto.Studio.Services.WebSocket;
using Obvoto.Studio.Services.WebSocket.Devices;
using Windows.Storage;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.AudioVideoInfo;
using Obvoto.Studio.ViewModels.InfoScreens;
using Obvoto.Studio.ViewModels.Marketplace;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Settings;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Security.Authentication.OAuth;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Markup;
using Microsoft.Windows.AppLifecycle;
using System.Diagnostics;
using System.IO.Abstractions;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Windows.ApplicationModel.Activation;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Power;
using Windows.Win32.UI.WindowsAndMessaging;
using Obvoto.Prompter.ViewModels;
using Obvoto.Prompter.Services;

namespace Obvoto.Studio;

/// <summary>
/// Provides application-specific behavior to supplement the default Application class.
/// </summary>
public partial class App : ApplicationBase
{
    /// <summary>
    /// Gets the singleton application instance.
    /// </summary>
    public static new App Current { get; private set; } = null!;
    
    // Studio works with capture cards, cameras and prompters: the native library's three device categories.
    private const int StudioDeviceCategories = (int)(EGAVDS_DEVICE_CATEGORY_MASK.EGAVDS_DEVICE_CATEGORY_MASK_CAPTURE
        | EGAVDS_DEVICE_CATEGORY_MASK.EGAVDS_DEVICE_CATEGORY_MASK_CAMERA | EGAVDS_DEVICE_CATEGORY_MASK.EGAVDS_DEVICE_CATEGORY_MASK_PROMPTER);

    /// <summary>
    /// Services resolved in OnInitializeAsync are kept here so OnShutdownStartingAsync can stop or
    /// dispose them. Each stays null until its startup step runs, and shutdown checks for null, so
    /// steps for services that were never resolved do nothing.
    /// </summary>
    private MainViewModel? _mainViewModel;
    /// <summary>
    /// Torn down through ShutdownAsync rather than Dispose, after the main view model has
    /// uninitialized its devices.
    /// </summary>
    private IDeviceRegistry? _deviceRegistry;
    /// <summary>
    /// Started in the background during startup and stopped first during shutdown, ahead of the
    /// shortcut, prompter and device teardown.
    /// </summary>
    private WebSocketService? _webSocketService;
    /// <summary>
    /// Kept so that EGAVDS_Deinitialize can run as the last shutdown step, after the base shutdown
    /// has completed.
    /// </summary>
    private IDeviceSupportService? _deviceSupportService;
    /// <summary>
    /// Loads the cached manifest before any device model is created and then refreshes the manifest
    /// in the background.
    /// </summary>
    private IAssetService? _assetService;
    /// <summary>
    /// Kept only so shutdown can dispose it after the final usage summaries have been sent.
    /// </summary>
    private IEventTrackerService? _eventTrackerService;
    /// <summary>
    /// Started in the background phase of startup; its SendFinalSummaries runs during shutdown once
    /// the device teardown has finished.
    /// </summary>
    private UsageSummaryScheduler? _usageSummaryScheduler;
    /// <summary>
    /// Reset to null in a finally block during shutdown, so the reference is dropped even when
    /// Dispose throws.
    /// </summary>
    private IRecordingsWatcherService? _recordingsWatcherService;
    private IShortcutService? _shortcutService;
    /// <summary>
    /// Disposed during shutdown before the shortcut service it was initialized alongside.
    /// </summary>
    private DeviceShortcutCoordinator? _deviceShortcutCoordinator;
    private AppNotificationBridge? _appNotificationBridge;
    /// <summary>
    /// Resolved during the background-services phase and disposed during shutdown; nothing else in
    /// this class calls it.
    /// </summary>
    private MarketplaceDownloadNotificationHandler? _marketplaceDownloadNotificationHandler;
    private SoftwareUpdateNotificationHandler? _softwareUpdateNotificationHandler;
    /// <summary>
    /// Initialized after the device registry and disposed during shutdown before the devices are
    /// uninitialized.
    /// </summary>
    private IPrompter? _prompterService;
    /// <summary>
    /// Its EnforceAsync is the first awaited startup step, and it stays alive until late in
    /// shutdown.
    /// </summary>
    private BuildExpirationLockCoordinator? _buildExpirationLockCoordinator;
    
    // Cancels the Notification Center feed's CMS polling loop at shutdown.
    private readonly CancellationTokenSource _notificationCenterCts = new();

    /// <summary>
    /// Remembers the last marketplace deep-link we acted on so that a duplicate OS-level
    /// activation of the same URI does not enqueue a duplicate install.
    /// </summary>
    private Uri? _lastMarketplaceProtocolUri;

    /// <summary>
    /// Gets the main application window.
    /// </summary>
    public new MainWindow MainWindow => (MainWindow)base.MainWindow;

    /// <summary>
    /// Initializes a new instance of the <see cref="App"/> class.
    /// </summary>
    public App() : base(new ApplicationConfiguration(
        AppName: "Obvoto.Studio",
        AppDisplayName: "Obvoto Studio",
        ProductName: "Studio",
        ProductNameShort: "EST",
        ProductClientName: "ESTW",
        CompanyName: "Example Devices, Inc.",
        CompanyNameShort: "Obvoto",
        SentryDSN: "https://examplepublickey@o0.ingest.us.sentry.io/0",
        SentryCacheDirectory: Globals.SentryCacheDirectory,
        LogFileDirectory: Globals.LogfilesDirectory,
        LicenseDirectory: Globals.LicensesDirectory,
        SettingsFilePath: Globals.SettingsFilePath,
        RegistryPath: Globals.RegistryPath,
        AppDataDirectory: Globals.AppDataDirectory,
        TmpDirectory: Globals.TmpDirectory,
        IconPath: "Assets/Icon.ico",
        AppUpdateCheckUrl: "https://updates.example/windows/estw-update/{0}/app-version-check.json.php",
        DeviceUpdateCheckUrl: "https://updates.example/windows/estw-update/{0}/device-update-check.json.php",
        MainWindowType: typeof(MainWindow),
        AiModelManagerUrl: "https://updates.example/windows/voice-sync/{0}/model-update-check.php",
        TrayIconConfiguration: new TrayIconConfiguration(
            TrayIcon: "ms-appx:///Assets/icon.ico",
            TrayIconHover: "ms-appx:///Assets/icon.ico",
            TrayIconId: new Guid("60aaca3e-6fb3-4e00-972d-9583a9d0bba4")
        )
    ))
    {
        // Loads the application's XAML-declared resources before the instance is published through
        // Current.
        this.InitializeComponent();

        // Current hides the base property with a typed App, and it is set here in the constructor
        // so static callers can reach the instance from the start.
        Current = this;
    }

    /// <summary>
    /// Works in three stages: copy the URI or file path out of the activation arguments, let the
    /// base complete activation, then dispatch on the copies only. After a snapshot failure only
    /// the sign-in view is reset. Otherwise a file path takes precedence, a host of "auth" goes to
    /// OAuth completion, and any other case, including a null URI from a non-protocol activation,
    /// goes to HandleMarketplaceProtocolAsync, which returns at once on null.
    /// </summary>
    protected override async Task OnActivatedAsync(object? sender, AppActivationArguments e)
    {
        // Snapshot any protocol URI Windows handed us before letting the framework complete activation.
        // The following base.OnActivatedAsync(...) call materializes AppActivationArguments.Uri in place,
        // and once that happens, the live value 
        // throws 0x80004005 ("Unspecified error"). 
        Uri? snapshotProtocolUri = null;
        // Only the first file of a file activation is kept, and any further files are ignored.
        string? snapshotFilePath = null;
        // Set when either snapshot throws. In that case neither the URI nor the file is acted on.
        bool snapshotFailed = false;
        try
        {
            // The two Kind checks are mutually exclusive, so at most one of the two snapshots is
            // taken per activation.
            if (e.Kind == ExtendedActivationKind.Protocol &&
                e.Data is IProtocolActivatedEventArgs protocolArgs)
            {
                // Building a new Uri from the AbsoluteUri string gives a managed copy whose later
                // reads never touch the activation object. A malformed string throws
                // UriFormatException, which is caught below.
                snapshotProtocolUri = new Uri(protocolArgs.Uri.AbsoluteUri);
                _log?.LogDebug("OnActivatedAsync: protocol URI snapshot succeeded: {Uri}", snapshotProtocolUri.AbsoluteUri);
            }
            if (e.Kind == ExtendedActivationKind.File &&
                e.Data is IFileActivatedEventArgs fileArgs &&
                fileArgs.Files.Count > 0)
            {
                // Reading Files and Path can also raise COMException, which the handler below
                // catches together with the protocol case.
                snapshotFilePath = fileArgs.Files[0].Path;
                _log?.LogDebug("OnActivatedAsync: file snapshot succeeded: {Path}", snapshotFilePath);
            }
        }
        catch (COMException comEx)
        {
            snapshotFailed = true;
            // After a COM failure, the sign-in reset below is the only work that follows base
            // activation.
            _log?.LogWarning(comEx, "OnActivatedAsync: COMException while snapshotting activation args. " +
                                     "Protocol URI will not be processed and sign-in flow will be reset.");
        }
        catch (UriFormatException uriEx)
        {
            snapshotFailed = true;
            _log?.LogWarning(uriEx, "OnActivatedAsync: the protocol URI is not a valid URI; ignoring it");
        }

        // The base activation runs in every case, including after a failed snapshot, and always
        // before any dispatching on the copied values.
        await base.OnActivatedAsync(sender, e);

        if (snapshotFailed)
        {
            // Reset MarketplaceViewModel to SignedOut so the user doesn't get stuck on
            // the "Verifying" spinner shown while signing-in.
            try
            {
                // Any exception is swallowed so that resetting the view cannot make activation
                // fail. Without this reset, a sign-in round trip whose returning URI could not be
                // read would leave the view waiting.
                Services.GetRequiredService<MarketplaceViewModel>().NotifySignInFlowEnded();
            }
            catch { }
            return;
        }

        // A file activation ends here. Its install is deferred until the start-up device selection
        // is finalized, so this method returns without waiting for the install.
        if (snapshotFilePath is not null)
        {
            RunMarketplaceInstallAfterStartupSelection(handler => handler.TryHandleFileAsync(snapshotFilePath));
            return;
        }

        if (snapshotProtocolUri is not null && IsChatAuthProtocolUri(snapshotProtocolUri))
        {
            _log?.LogDebug(
                    "Protocol activation: calling CompleteAuthRequest (scheme='{Scheme}', host='{Host}')",
                    snapshotProtocolUri.Scheme,
                    snapshotProtocolUri.Host);
            // OAuth2Manager.CompleteAuthRequest from the Windows App SDK matches the redirect URI
            // to its pending authorization request and completes it.
            OAuth2Manager.CompleteAuthRequest(snapshotProtocolUri);
            _log?.LogDebug("Protocol activation: CompleteAuthRequest returned");
            return;
        }

        // Also reached when snapshotProtocolUri is null, for example on a plain launch-type
        // activation. The callee returns immediately in that case.
        await HandleMarketplaceProtocolAsync(snapshotProtocolUri);
    }

    /// <summary>
    /// Returns <c>true</c> when the activation URI is the identity handoff back into Studio,
    /// i.e. <c>web-{appId}://auth?...</c>. Marketplace deep-links (<c>{appId}://install/...</c>)
    /// are handled separately by <see cref="HandleMarketplaceProtocolAsync"/>.
    /// </summary>
    private static bool IsChatAuthProtocolUri(Uri uri) =>
        uri.Host.Equals("auth", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Routes a marketplace <c>{appId}://install/...</c> URI through <see cref="StudioMarketplaceOrchestrator"/>,
    /// routing a successful install into the compatible device tab.
    /// </summary>
    private async Task HandleMarketplaceProtocolAsync(Uri? protocolUri)
    {
        // Null means the activation carried no protocol URI, so there is nothing to route.
        if (protocolUri is null)
        {
            return;
        }

        // An install link with a variant id goes to the deferred MarketplaceInstallHandler path.
        // It skips the duplicate check and the sign-in reset below, which apply only to links sent
        // to the orchestrator.
        if (Obvoto.Studio.Marketplace.MarketplaceInstallLink.TryGetVariantId(protocolUri, out var variantId))
        {
            RunMarketplaceInstallAfterStartupSelection(handler => handler.TryHandleAsync(variantId));
            return;
        }

        // The comparison uses the full absolute URI, case-insensitively. Because the field is
        // cleared in the finally block below, this only catches an identical activation that
        // arrives while a previous HandleDeepLinkAsync call for it is still awaiting. The same
        // link sent again after that call finishes is handled again.
        if (_lastMarketplaceProtocolUri is not null &&
            string.Equals(_lastMarketplaceProtocolUri.AbsoluteUri, protocolUri.AbsoluteUri,
                          StringComparison.OrdinalIgnoreCase))
        {
            _log?.LogDebug("HandleMarketplaceProtocolAsync: duplicate protocol activation ignored: {Uri}", protocolUri.AbsoluteUri);
            // Even an ignored duplicate ends the sign-in flow, so the marketplace view leaves its
            // waiting state.
            Services.GetRequiredService<MarketplaceViewModel>().NotifySignInFlowEnded();
            return;
        }
        // Set before the await so that a re-entrant activation during HandleDeepLinkAsync sees it.
        _lastMarketplaceProtocolUri = protocolUri;

        _log?.LogInformation("HandleMarketplaceProtocolAsync: handling marketplace deep-link: {Uri}", protocolUri.AbsoluteUri);
        try
        {
            var orchestrator = Services.GetRequiredService<StudioMarketplaceOrchestrator>();
            await orchestrator.HandleDeepLinkAsync(protocolUri);
        }
        finally
        {
            // Both the clear and the view reset sit in finally, so they also run when
            // HandleDeepLinkAsync throws. The exception still propagates to OnActivatedAsync.
            _lastMarketplaceProtocolUri = null;
            Services.GetRequiredService<MarketplaceViewModel>().NotifySignInFlowEnded();
        }
    }

    /// <summary>
    /// Routes a launch-time install request (deep-link or file association) through
    /// <see cref="MarketplaceInstallHandler"/>, routing a successful install into the compatible device tab.
    /// </summary>
    private void QueueLaunchMarketplaceInstall(AppActivationArguments? args)
    {
        // Runs once, from OnInitializeAsync, with the launch arguments. Any exception while
        // reading them, including an invalid URI, is logged and swallowed so that startup
        // continues.
        try
        {
            // Unlike OnActivatedAsync, a protocol URI without a variant id is ignored here. Only
            // install links and file activations queue an install.
            if (args is not null &&
                args.Kind == ExtendedActivationKind.Protocol &&
                args.Data is IProtocolActivatedEventArgs protocolArgs &&
                Obvoto.Studio.Marketplace.MarketplaceInstallLink.TryGetVariantId(
                    new Uri(protocolArgs.Uri.AbsoluteUri), out var variantId))
            {
                RunMarketplaceInstallAfterStartupSelection(handler => handler.TryHandleAsync(variantId));
            }
            else if (args is not null &&
                     args.Kind == ExtendedActivationKind.File &&
                     args.Data is IFileActivatedEventArgs fileArgs &&
                     fileArgs.Files.Count > 0)
            {
                // The path is copied into a local before the lambda, so the deferred install never
                // reads the activation arguments again.
                var path = fileArgs.Files[0].Path;
                RunMarketplaceInstallAfterStartupSelection(handler => handler.TryHandleFileAsync(path));
            }
        }
        catch (Exception exception)
        {
            _log?.LogWarning(exception, "Reading the launch arguments for a Marketplace install failed");
        }
    }

    /// <summary>
    /// Pairs a start-up Marketplace install request (deep-link or file association) with the
    /// start-up device selection: installs only once the start-up device requests have been
    /// applied to the navigation state, so the install's follow-up selection of a matching
    /// device's first Device tab cannot be overwritten by the arrival of those requests.
    /// </summary>
    private void RunMarketplaceInstallAfterStartupSelection(
        Func<MarketplaceInstallHandler, Task<bool>> install)
    {
        // Both the normal case and the late case are covered. The handler subscribes to
        // InitialSelectionFinalized and also checks IsInitialSelectionFinalized immediately, so
        // the install runs whether finalization happens before or after this call. The started
        // flag keeps the two routes from installing twice.
        var navigation = Services.GetRequiredService<StudioNavigationViewModel>();
        var dispatcher = Services.GetRequiredService<IDispatcherQueueWrapper>();

        // Captured by both local functions: 0 means not yet run, 1 means started.
        // Interlocked.Exchange sets the flag and reads its old value in one atomic step, so
        // whichever caller reaches Run first swaps 0 for 1 and proceeds, while any later caller
        // sees 1 and returns.
        var started = 0;
        async Task Run()
        {
            if (Interlocked.Exchange(ref started, 1) == 1)
            {
                // Started already (by the InitialSelectionFinalized handler or the direct start below).
                return;
            }

            // Unsubscribing inside Run stops a later InitialSelectionFinalized event from starting
            // another attempt. It also lets the closure be released once the install has begun.
            navigation.InitialSelectionFinalized -= OnInitialSelectionFinalized;
            try
            {
                // The handler is resolved only when the install actually runs, and its bool result
                // is not used. Exceptions are logged here because every caller discards the
                // returned task.
                await install(Services.GetRequiredService<MarketplaceInstallHandler>());
            }
            catch (Exception exception)
            {
                // Without this catch, an install failure would become an unobserved exception in a
                // discarded task.
                _log?.LogError(exception, "Marketplace install failed");
            }
        }

        void OnInitialSelectionFinalized(object? sender, System.EventArgs e)
        {
            // The event fires from a navigation event handler; delay the install slightly
            // so it runs after the selection updates triggered by that navigation.
            if (!dispatcher.TryEnqueue(DispatcherQueuePriority.Low, () => _ = Run()))
            {
                // If the dispatcher queue refuses the work item, the install runs immediately
                // instead of being lost.
                _ = Run();
            }
        }

        // Subscribing before the flag check closes the gap in which finalization could happen
        // between the two. If both the event and the check trigger Run, the started guard lets
        // only one of them through.
        navigation.InitialSelectionFinalized += OnInitialSelectionFinalized;

        if (navigation.IsInitialSelectionFinalized)
        {
            _ = Run();
        }
    }

    /// <summary>
    /// The order matters. Native initialization must come before the manifest, the manifest before
    /// device models, the registry on the UI thread, and the prompter and shortcuts before base
    /// initialization. Background services start afterwards, and the launch install request is
    /// queued last. Each phase is timed through StartupTimeline.
    /// </summary>
    protected override async Task OnInitializeAsync(AppActivationArguments args)
    {
        StartupTimeline.Mark("App initialization started");

        // An expired time-limited build shows its dialog and exits here, before any window;
        // otherwise the expiration is watched while the app runs.
        _buildExpirationLockCoordinator = Services.GetRequiredService<BuildExpirationLockCoordinator>();
        // Exit is passed as the callback used for an expired build. Every later step, and every
        // field assignment it makes, is skipped in that case.
        await _buildExpirationLockCoordinator.EnforceAsync(Exit);

        // ReSharper disable ConsiderUsingConfigureAwait
        _log?.LogDebug("Initializing device support");
        
        // Create firmware and EDID directories
        var firmwarePath = Path.Combine(_configuration.TmpDirectory, "FirmwareFiles");
        // Both directories are created under TmpDirectory before native initialization, because
        // their paths are handed to it. CreateDirectory does nothing when a directory already
        // exists.
        var edidPath = Path.Combine(_configuration.TmpDirectory, "EDIDFiles");
        Directory.CreateDirectory(firmwarePath);
        Directory.CreateDirectory(edidPath);

        // The using keeps the parameters alive until the method ends, well after EGAVDS_Initialize
        // has consumed them. The same category mask drives device monitoring, automatic
        // initialization and lifetime management.
        using var initParams = new EGAVDS_INITIALIZE_PARAMS
        {
            appDataDirectoryPath = _configuration.AppDataDirectory,
            tmpDirectoryPath = _configuration.TmpDirectory,
            companyNameLong = _configuration.CompanyName,
            companyNameShort = _configuration.CompanyNameShort,
            productNameLong = _configuration.ProductName,
            productNameShort = _configuration.ProductNameShort,
            productClientName = _configuration.ProductClientName,
            logDirectoryPath = _configuration.LogFileDirectory,
            firmwareDirectoryPath = firmwarePath,
            edidDirectoryPath = edidPath,
            expectManagedAssetManifest = true,
            deviceMonitoringCategories = StudioDeviceCategories,
            autoInitializeDeviceCategories = StudioDeviceCategories,
            deviceLifetimeManagementCategories = StudioDeviceCategories
        }; 

        // Resolved only so that this singleton exists before native initialization and device
        // creation. The returned instance is not kept.
        Services.GetRequiredService<CaptureEventLogger>();

        // Routes the media library's logging into the app's logger factory before any device or
        // capture work begins.
        LibraryLogger.Logger = new MFComponentsLogger(Services.GetRequiredService<ILoggerFactory>());

        var taskWrapper = Services.GetRequiredService<ITaskWrapper>();

        // Kept in a field so shutdown can deinitialize the native library even when a later
        // startup step fails.
        _deviceSupportService = Services.GetRequiredService<IDeviceSupportService>();

        using (StartupTimeline.Phase("EGAVDS_Initialize"))
        {
            // Native initialization runs through the task wrapper and is awaited, so the calling
            // thread is not blocked while the following steps still wait for it.
            await taskWrapper.Run(() =>
            {
                _deviceSupportService.EGAVDS_Initialize(initParams, true);
            });
        }
        
        // Resolved only after native initialization has completed, because the manifest steps
        // follow it.
        _assetService = Services.GetRequiredService<IAssetService>();

        // Asset manifest loaded BEFORE creating any subscribed device model (AudioDevice,
        // VideoDevice) so their DeviceModelFactory subscriptions see the right manifest state and
        // pending firmware arrivals publish at the earliest possible moment.
        using (StartupTimeline.Phase("Load cached asset manifest"))
        {
            await taskWrapper.Run(() =>
            {
                // Awaited, so the cached manifest is in place before MainViewModel creates any
                // device model.
                _assetService.LoadCachedManifest();
            });
        }

        // Refresh the manifest in the background.
        _ = taskWrapper.Run(async () =>
        {
            // Not awaited. The refresh continues while startup proceeds, and the cached manifest
            // loaded above serves in the meantime.
            await _assetService.RefreshManifestAsync();
        });

        // Construct the Notification Center bridge (toasts, tray badge).
        _appNotificationBridge = Services.GetRequiredService<AppNotificationBridge>();
        
        // Create main view model
        using (StartupTimeline.Phase("Create MainViewModel"))
        {
            // The devices of the main view model are initialized before the registry starts
            // enumerating.
            _mainViewModel = Services.GetRequiredService<MainViewModel>();
            _mainViewModel.InitializeDevices();
        }

        // Initialize device registry (loads info + triggers enumeration)
        // This MUST happen on the UI thread because the device registry subscribes
        // to DeviceList.OnDevice* events in its constructor, and our device source
        // queues events to the UI thread via DispatcherQueue.
        using (StartupTimeline.Phase("Initial device enumeration"))
        {
            _deviceRegistry = Services.GetRequiredService<IDeviceRegistry>();
            // Awaited on the calling thread with no task-wrapper hop, in line with the UI-thread
            // requirement stated above.
            await _deviceRegistry.InitializeAsync();
        }

        using (StartupTimeline.Phase("Prompter initialization"))
        {
            // Initialized after device enumeration, and disposed during shutdown before the
            // devices are uninitialized.
            _prompterService = Services.GetRequiredService<IPrompter>();
            await _prompterService.InitializeAsync();
        }

        // The Shortcuts navigation entry is added before the shortcut services are set up.
        Services.GetRequiredService<StudioNavigationViewModel>().AddShortcutsEntry();

        using (StartupTimeline.Phase("Shortcuts"))
        {
            _shortcutService = Services.GetRequiredService<IShortcutService>();
            _shortcutService.Initialize(IntPtr.Zero);

            // The action-id migration runs after the shortcut service is initialized and before
            // the device shortcut coordinator is initialized.
            Services.GetRequiredService<ShortcutActionIdMigration>().Run();

            _deviceShortcutCoordinator = Services.GetRequiredService<DeviceShortcutCoordinator>();
            _deviceShortcutCoordinator.Initialize();
        }

        using (StartupTimeline.Phase("Base initialization"))
        {
            // Base initialization runs only after devices, prompter and shortcuts are ready. The
            // timeline mark at the end of this method records the main window being shown after
            // the whole method.
            await base.OnInitializeAsync(args);
        }
        
        using (StartupTimeline.Phase("Start background services"))
            {
                var marketplace = Services.GetRequiredService<IBasicMarketplace>();
                // Session restore runs in the background, and its result is not awaited.
                _ = taskWrapper.Run(() => marketplace.Users.TryRestoreSessionAsync());

                Services.GetRequiredService<EntitlementRefreshScheduler>().Start();

                _marketplaceDownloadNotificationHandler = Services.GetRequiredService<MarketplaceDownloadNotificationHandler>();
                _softwareUpdateNotificationHandler = Services.GetRequiredService<SoftwareUpdateNotificationHandler>();

                // Start the CMS polling loop of the Notification Center feed.
                var notificationFeed = Services.GetRequiredService<INotificationFeedService>();
                // The token is copied into a local so the background loop holds the token itself.
                // Cancelling _notificationCenterCts at shutdown ends the loop.
                var notificationCenterToken = _notificationCenterCts.Token;
                // Polls at NotificationCenterConfiguration.CmsPollInterval until the token is
                // cancelled.
                _ = taskWrapper.Run(() => notificationFeed.RunCmsPollingAsync(NotificationCenterConfiguration.CmsPollInterval, notificationCenterToken));

                _webSocketService = Services.GetRequiredService<WebSocketService>();
                // Runs in the background. Shutdown awaits StopAsync on this same instance before
                // anything else.
                _ = taskWrapper.Run(() => _webSocketService.StartAsync());

                
                // Resolved here only so that shutdown can dispose it.
                _eventTrackerService = Services.GetRequiredService<IEventTrackerService>();

                // Started now, and asked for its final summaries during shutdown.
                _usageSummaryScheduler = Services.GetRequiredService<Obvoto.Studio.Common.Services.Tracking.UsageSummaryScheduler>();
                _usageSummaryScheduler.Start();

                Services.GetRequiredService<SettingsSnapshotTracker>().SendAsync();
                // Resolved only so the singleton is constructed now. The instance is not kept.
                Services.GetRequiredService<Obvoto.Studio.Services.Tracking.CameraHudToggleTracker>();

                _ = taskWrapper.Run(() =>
                {
                    // Reads InstalledEncoders on a background task and discards the value. Only
                    // the read itself happens here.
                    return Services.GetRequiredService<IMediaFoundationInfo>().InstalledEncoders;
                });

                _recordingsWatcherService = Services.GetRequiredService<IRecordingsWatcherService>();
                // Started last among the background services and disposed during shutdown inside
                // its own try block.
                _recordingsWatcherService.Start();
                
                // After starting everything in the background.
                // ReSharper restore ConsiderUsingConfigureAwait
                
                QueueLaunchMarketplaceInstall(args);

                
                // QueueLaunchMarketplaceInstall runs just before this mark, after all background
                // services have started. The install itself still waits for the start-up device
                // selection.
                StartupTimeline.Mark("App initialization finished, showing main window");
            }
    }

    /// <summary>Configures the service registrations for this app.</summary>
    protected override void RegisterServices(ServiceCollection services)
    {
        // Base registrations come first. With Microsoft.Extensions.DependencyInjection,
        // GetRequiredService returns the last registration for a type, so an app registration of a
        // type the base also registers takes precedence.
        base.RegisterServices(services);

        // ── Core services ────────────────────────────────────────────────────
        services.AddTransient<MainWindow>();
        // Singletons here live for the container's lifetime and are created on first resolution,
        // unless a startup step resolves them explicitly.
        services.AddSingleton<IFileSystemEx, FileSystemEx>();
        services.AddSingleton<IBackgroundUpdateCheckTaskProvider, BackgroundUpdateCheckTaskProvider>();
        services.AddSingleton<NativeEventDispatcher>();
        // Forwarding lambdas make one NativeEventDispatcher instance serve all four dispatcher
        // interfaces. Registering each interface against the class directly would create separate
        // instances.
        services.AddSingleton<IPrompterEventDispatcher>(sp => sp.GetRequiredService<NativeEventDispatcher>());
        services.AddSingleton<ICameraEventDispatcher>(sp => sp.GetRequiredService<NativeEventDispatcher>());
        services.AddSingleton<ICaptureEventDispatcher>(sp => sp.GetRequiredService<NativeEventDispatcher>());
        services.AddSingleton<Obvoto.Studio.Models.VideoDevice.CaptureEventLogger>();
        services.AddSingleton<INativeEventDispatcher>(sp => sp.GetRequiredService<NativeEventDispatcher>());
        services.AddSingleton<IDeviceSupportService, DeviceSupportService>();
        services.AddSingleton<IAssetService, AssetService>();
        services.AddSingleton<Obvoto.Studio.Common.Services.Enumeration.EgavdsDeviceSource>();
        // There are two IDeviceSource registrations. GetRequiredService<IDeviceSource> returns the
        // last one, the WinRT audio source, while a request for all IDeviceSource services returns
        // both, each forwarded to its own concrete singleton.
        services.AddSingleton<IDeviceSource>(sp => sp.GetRequiredService<global::Obvoto.Studio.Common.Services.Enumeration.EgavdsDeviceSource>());
        services.AddSingleton<IAudioDeviceWatcherService, AudioDeviceWatcherService>();
        services.AddSingleton<Obvoto.Studio.Common.Services.Enumeration.WinRtAudioDeviceSource>();
        services.AddSingleton<IDeviceSource>(sp => sp.GetRequiredService<Obvoto.Studio.Common.Services.Enumeration.WinRtAudioDeviceSource>());
        services.AddSingleton<IDeviceRegistry, DeviceRegistry>();
        services.AddSingleton<IAudioInterfaceFactory, AudioInterfaceFactory>();
        services.AddSingleton<IMediaCaptureServiceFactory, MediaCaptureServiceFactory>();
        // The capture previews follow the HDR state of the display they are shown on.
        services.AddSingleton<IDisplayColorChangeMonitor>(sp => new DisplayColorChangeMonitor(
            displayId => new DisplayColorSource(displayId),
            sp.GetRequiredService<IDispatcherQueueWrapper>(),
            sp.GetRequiredService<ILogger<DisplayColorChangeMonitor>>()));
        services.AddSingleton<IKeepScreenActiveService, KeepScreenActiveService>();
        services.AddSingleton<WebSocketService>();
        services.AddSingleton<Obvoto.Studio.Services.DataMasterEventStore>();
        services.AddSingleton<IEventTrackerService, EventTrackerService>();
        services.AddSingleton<Obvoto.Studio.Common.Services.Statistics.IYearlyStatisticsRecorder, Obvoto.Studio.Common.Services.Statistics.YearlyStatisticsRecorder>();
        services.AddSingleton<Obvoto.Studio.Services.Tracking.RecordingUsageCounter>();
        // Each counter is registered once as a concrete singleton and forwarded to both its own
        // interface and IUsageSummarySource. As a result, the instance that records usage is also
        // the one enumerated as a summary source.
        services.AddSingleton<Obvoto.Studio.Services.Tracking.IRecordingUsageCounter>(
            sp => sp.GetRequiredService<Obvoto.Studio.Services.Tracking.RecordingUsageCounter>());
        services.AddSingleton<Obvoto.Studio.Common.Services.Tracking.IUsageSummarySource>(
            sp => sp.GetRequiredService<Obvoto.Studio.Services.Tracking.RecordingUsageCounter>());
        services.AddSingleton<Obvoto.Studio.Services.Tracking.ControlActionCounter>();
        services.AddSingleton<Obvoto.Studio.Services.Tracking.IControlActionCounter>(
            sp => sp.GetRequiredService<Obvoto.Studio.Services.Tracking.ControlActionCounter>());
        // This is the second IUsageSummarySource registration, after the recording counter above.
        services.AddSingleton<Obvoto.Studio.Common.Services.Tracking.IUsageSummarySource>(
            sp => sp.GetRequiredService<Obvoto.Studio.Services.Tracking.ControlActionCounter>());
        services.AddSingleton<Obvoto.Studio.Common.Services.Tracking.UsageSummaryScheduler>();
        services.AddSingleton<Obvoto.Studio.Services.Tracking.IInfoScreenViewTracker, Obvoto.Studio.Services.Tracking.InfoScreenViewTracker>();
        services.AddSingleton<Obvoto.Studio.Services.Tracking.SettingsSnapshotTracker>();
        services.AddSingleton<Obvoto.Studio.Services.Tracking.CameraHudToggleTracker>();
        services.AddSingleton<IWindowsAudioMixerService, WindowsAudioMixerService>();
        services.AddSingleton<IMediaFoundationInfo, MediaFoundationInfo>();
        services.AddSingleton<DeviceModelFactory>();

        // Watches the app's webcam and microphone capabilities.
        services.AddSingleton<IAppCapabilityMonitor>(sp =>
            new AppCapabilityMonitor(
                new[] { "webcam", "microphone" },
                sp.GetRequiredService<IDispatcherQueueWrapper>(),
                sp.GetRequiredService<ILogger<AppCapabilityMonitor>>()));
        services.AddSingleton<IRecordingsModel, RecordingsModel>();
        services.AddSingleton<IRecordingsWatcherService, RecordingsWatcherService>();
        services.AddSingleton<IFileSystemWatcherFactory, FileSystemWatcherFactory>();

        // ── EDID ─────────────────────────────────────────────────────────────
        services.AddSingleton<IEDIDModelFactory, EDIDModelFactory>();

        // ── Device sessions ───────────────────────────────────────────────────
        services.AddSingleton<IDeviceSessionRegistry, DeviceSessionRegistry>();

        // ── Audio/video info ──────────────────────────────────────────────────
        services.AddScoped<AudioVideoInfoScopeContext>();
        // Scoped registrations give each DI scope its own model, view models and scope context,
        // while all scopes share the singleton session registry.
        services.AddScoped<IAudioVideoInfoModel, AudioVideoInfoModel>();
        services.AddScoped<AudioVideoInfoViewModel>();
        services.AddScoped<AudioVideoControllerViewModel>();
        // IAudioVideoState resolves to the same singleton as IDeviceSessionRegistry.
        services.AddSingleton<IAudioVideoState>(s => s.GetRequiredService<IDeviceSessionRegistry>());

        // ── Shortcuts ─────────────────────────────────────────────────────────
        services.AddSingleton<IShortcutManager, ShortcutManager>();
        services.AddSingleton<IKeyboardLayoutMap, Win32KeyboardLayoutMap>();
        services.AddSingleton<IShortcutDisplayFormatter, ShortcutDisplayFormatter>();
        services.AddSingleton<IActionDispatcher, ActionDispatcher>();
        services.AddSingleton<IGlobalHotkeyListener, GlobalHotkeyListener>();
        
        services.AddSingleton<IShortcutService, ShortcutService>();
        services.AddSingleton<IShortcutTargetInfoStore, ShortcutTargetInfoStore>();
        services.AddSingleton<IShortcutDraftStore, ShortcutDraftStore>();
        services.AddSingleton<PropertyShortcutActions>();
        services.AddSingleton<ShortcutActionIdMigration>();
        services.AddSingleton<DeviceShortcutCoordinator>();
        // Forwarding keeps the concrete coordinator, which startup initializes and shutdown
        // disposes, identical to the interface instance.
        services.AddSingleton<IDeviceShortcutCoordinator>(sp => sp.GetRequiredService<DeviceShortcutCoordinator>());

        services.AddSingleton<Obvoto.Studio.Common.Services.Devices.IVirtualPrompterReconnectService,
                              Obvoto.Studio.Services.Shortcuts.VirtualPrompterReconnectService>();

        services.AddSingleton<IShortcutBindingViewModelFactory, ShortcutBindingViewModelFactory>();
        services.AddTransient<ShortcutsPageViewModel>();
        // Singleton, so RunMarketplaceInstallAfterStartupSelection, the startup shortcut step and
        // MainViewModel all use one navigation state.
        services.AddSingleton<StudioNavigationViewModel>();
        services.AddSingleton<MainViewModel>();
        services.AddSingleton<ICaptureDeviceNavigationParameterFactory, CaptureDeviceNavigationParameterFactory>();
        services.AddSingleton<IStudioNavigationRequestFactory, StudioNavigationRequestFactory>();
        services.AddSingleton<IStudioNavigationLoadCoordinator, StudioNavigationLoadCoordinator>();
        // The sidebar's sections and items, and the user's layout of them, for StudioNavigationViewModel.
        services.AddSidebarCustomization(StudioSidebarItems.Definition);
        services.AddSingleton<ISidebarItemCatalog, StudioSidebarItemCatalog>();

        // ── Recordings ────────────────────────────────────────────────────────
        services.AddTransient<RecordingsViewModel>();
        services.AddTransient<FlashbackViewModel>();

        // ── Info screens ──────────────────────────────────────────────────────
        services.AddTransient<LoadingScreenViewModel>();
        services.AddTransient<NoDeviceFoundScreenViewModel>();
        // The endpoint is chosen once, on first resolution, from the UseStagingProductRatings
        // setting: true gives Staging, false gives Production. Changing the setting afterwards
        // does not affect the existing singleton.
        services.AddSingleton<BazaarvoiceEndpoint>(sp =>
            sp.GetRequiredService<ISettingsService>().Get<bool>(Configuration.Settings.UseStagingProductRatings)
                ? BazaarvoiceEndpoint.Staging
                : BazaarvoiceEndpoint.Production);
        services.AddSingleton<IProductRatingsService, BazaarvoiceProductRatingsService>();
        services.AddTransient<NoInputSignalScreenViewModel>();
        services.AddTransient<StreamingDisabledScreenViewModel>();
        services.AddTransient<UpdatingFirmwareScreenViewModel>();
        services.AddTransient<GenericErrorScreenViewModel>();
        services.AddTransient<PreviewOnPrompterScreenViewModel>();
        services.AddTransient<RecordingWindowCloseDialog>();
        services.AddTransient<ResetToFactoryDefaultsDialog>();

        // ── Build expiration (time-limited builds) ───────────────────────────
        services.AddSingleton<IServerTimeProvider, HttpDateHeaderServerTimeProvider>();
        // Resolved from BuildExpirationLockCoordinator, whose EnforceAsync is the first startup
        // step. The server time provider comes from HTTP Date headers.
        services.AddSingleton<IBuildExpirationService, BuildExpirationService>();
        services.AddSingleton<BuildExpirationLockCoordinator>();
        services.AddTransient<BetaExpiredViewModel>();
        services.AddTransient<BetaExpiredContentDialog>();

        // ── Notification Center ──────────────────────────────────────────────
        // AppNotificationWrapper wraps the OS-level Microsoft.Windows.AppNotificationManager;
        // required by the AppNotificationBridge to push XML toasts and bind click activations.
        services.AddSingleton<IAppNotificationWrapper, AppNotificationWrapper>();
        // Registered with the other Notification Center services.
        services.AddSingleton<INavigationInterface, NavigationInterface>();

        // A static method on the IPrompter interface adds the prompter's own registrations to this
        // collection.
        IPrompter.RegisterServices(services);
            
        // Shared device-control surface — see WebSocketService.
        services.AddSingleton<Obvoto.Studio.Common.Services.Devices.IDeviceControlSurfaceProvider, PrompterDeviceProvider>();

        // Preview-to-prompter: sources previews onto a virtual prompter.
        services.AddSingleton<IPreviewSourceCatalog>(sp => sp.GetRequiredService<MainViewModel>());
        services.AddSingleton<PreviewToPrompterService>();
        // Forwarded, so IPreviewToPrompterService and the concrete class resolve to one instance.
        services.AddSingleton<IPreviewToPrompterService>(sp => sp.GetRequiredService<PreviewToPrompterService>());
        
        // Typed device surfaces (capture + camera) sit on the same DI registry; the WebSocket
        // service enumerates IDeviceControlSurfaceProvider instances at start-up and asks each
        // for its DeviceTransport. One provider per device kind, no Strategy / if-else dispatch.
        services.AddSingleton<Obvoto.Studio.Common.Services.Devices.IDeviceControlSurfaceProvider, CaptureDeviceProvider>();
        // This gives three IDeviceControlSurfaceProvider registrations in total: prompter, capture
        // and camera. A consumer enumerating all of them receives them in that order.
        services.AddSingleton<Obvoto.Studio.Common.Services.Devices.IDeviceControlSurfaceProvider, CameraDeviceProvider>();

        // The literal ends in a single colon, so the helper logs a trace warning and returns it
        // with "://" appended before MarketplaceConfiguration receives it.
        var marketplaceUriProtocol = EnsureUriProtocolSuffix("obvoto-studio:");
        services.AddMarketplace(new MarketplaceConfiguration(
            AppProductName: "Obvoto Studio",
            AppRootDirectoryName: "obvoto-studio",
            UriProtocol: marketplaceUriProtocol,
            HttpClientName: "obvoto-studio"));
        services.AddSingleton<StudioMarketplaceOrchestrator>();
        services.AddSingleton<MarketplaceInstallHandler>();
        services.AddSingleton<MarketplaceViewModel>();
        // IMarketplaceSignIn is the same MarketplaceViewModel instance whose NotifySignInFlowEnded
        // is called from the activation paths.
        services.AddSingleton<IMarketplaceSignIn>(sp => sp.GetRequiredService<MarketplaceViewModel>());

        services.AddStudioEntitlementServices();

        // The bridge configuration is registered as a ready-made instance rather than built by the
        // container.
        services.AddSingleton<AppNotificationBridgeConfig>(NotificationCenterConfiguration.BridgeConfig);

        services.AddSingleton<MarketplaceDownloadNotificationHandler>();

        services.AddSingleton<DeviceUpdateNotificationHandler>();
        services.AddTransient<NotificationCenterTestNotifications>();
    }

    /// <summary>
    /// Validates the marketplace URI protocol before it reaches <see cref="Uri.UriSchemeHttp"/>-style parsing
    /// in <see cref="MarketplaceConfiguration"/>. The configuration constructor doesn't enforce the protocol
    /// suffix, so a misconfigured constant would otherwise be normalised silently — appending an extra
    /// <c>"://"</c> would produce <c>"{app}://://"</c> downstream and break install-link parsing. We warn,
    /// correct by stripping trailing colons and reappending a single <c>"://"</c>, and emit a trace warning
    /// so the typo is visible in logs/debug output.
    /// </summary>
    private static string EnsureUriProtocolSuffix(string uriProtocol)
    {
        if (uriProtocol.EndsWith("://", StringComparison.Ordinal))
        {
            return uriProtocol;
        }

        Trace.TraceWarning(
            "[App] UriProtocol '" + uriProtocol +
            "' is missing the '://' suffix required by MarketplaceConfiguration. Appending it automatically.");
        return uriProtocol.TrimEnd(':') + "://";
    }

    protected override async Task OnShutdownStartingAsync(DispatcherQueue sender, DispatcherQueueShutdownStartingEventArgs args)
    {
        // Navigation is told shutdown has begun before any service it depends on is stopped.
        _mainViewModel?.NavigationViewModel.BeginShutdown();

        // Stop WebSocket service first
        if (_webSocketService is not null)
        {
            try
            {
                // Awaited and guarded, so a failing stop is logged and the remaining teardown
                // still runs.
                await _webSocketService.StopAsync();
            }
            catch (Exception ex)
            {
                _log?.LogWarning(ex, "Failed to stop WebSocket service during shutdown");
            }
        }

        // Dispose shortcut service (unregisters hotkeys, releases window hook)
        try
        {
            // The coordinator is released before the shortcut service it was initialized
            // alongside. The service is disposed only if it implements IDisposable.
            _deviceShortcutCoordinator?.Dispose();
            (_shortcutService as IDisposable)?.Dispose();
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Failed to dispose shortcut services during shutdown");
        }

        // Dispose Prompter service
        try
        {
            // The prompter is disposed before the devices are uninitialized, the reverse of its
            // startup order.
            _prompterService?.Dispose();
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Failed to dispose Prompter service during shutdown");
        }
        
        // Uninitialize devices (release streaming/audio resources)
        if (_mainViewModel is not null)
        {
            try
            {
                // Releases device resources before the registry stops enumeration.
                await _mainViewModel.UninitializeDevicesAsync();
            }
            catch (Exception ex)
            {
                _log?.LogWarning(ex, "Failed to uninitialize devices during shutdown");
            }
        }
        
        // Dispose device registry (stops device enumeration using the OnDevice* methods)
        if (_deviceRegistry is not null)
        {
            try
            {
                // The registry is shut down after the devices, so enumeration stops only once the
                // view model has let go of its devices.
                await _deviceRegistry.ShutdownAsync();
            }
            catch (Exception ex)
            {
                _log?.LogWarning(ex, "Failed to shut down device registry during shutdown");
            }
        }

        // Cancel + dispose the Notification Center CMS polling loop.
        await _notificationCenterCts.CancelAsync();
        // CancelAsync signals the token captured by the polling loop, and the source is then
        // disposed. The loop sees cancellation through its own copy of the token.
        _notificationCenterCts.Dispose();

        // Dispose Marketplace download notification handler.
        _marketplaceDownloadNotificationHandler?.Dispose();

        // Resolved during the background-services phase of startup, and disposed here alongside
        // the marketplace download handler.
        _softwareUpdateNotificationHandler?.Dispose();

        // Dispose the AppNotificationBridge
        _appNotificationBridge?.Dispose();

        // Disposed here, after the notification teardown. The coordinator was created before any
        // other service during startup.
        _buildExpirationLockCoordinator?.Dispose();

        try
        {
            // Guarded separately, so a failure here does not stop the summaries and event-tracker
            // disposal that follow.
            _recordingsWatcherService?.Dispose();
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Failed to dispose recordings watcher during shutdown");
        }
        finally
        {
            _recordingsWatcherService = null;
        }

        // Send the usage summaries last, after the device and control-action counters settled
        // their final values during the teardown above.
        try
        {
            // Started in OnInitializeAsync. A failure here is logged, and the event tracker is
            // still disposed.
            _usageSummaryScheduler?.SendFinalSummaries();
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Failed to send the usage summaries during shutdown");
        }

        try
        {
            // Disposed after the final summaries are sent, and the field is cleared even if
            // Dispose throws.
            _eventTrackerService?.Dispose();
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Failed to dispose event tracker during shutdown");
        }
        finally
        {
            _eventTrackerService = null;
        }

        // The base shutdown runs only after all of the app's own services have been stopped.
        await base.OnShutdownStartingAsync(sender, args);
        
        // Dispose native layer dependencies (device support)
        if (_deviceSupportService is not null)
        {
            // Native deinitialization comes last, after the base shutdown and after every
            // device-holding service has been released. It is skipped when startup never reached
            // native initialization.
            _deviceSupportService.EGAVDS_Deinitialize();
        }
    }
}
