/*
 * Starts the audio subsystems in a fixed order and can later tear them all down and rebuild them
 * without ending the process. InitializeAsync runs once: it brings up the engine, devices, app
 * routing, configuration, plugins and Wave Cast in turn, and publishes each phase through the
 * loading-status service. RestartAsync takes a one-slot semaphore, suppresses device-change events
 * and pauses engine timer ticks, then tears the services down and rebuilds them in a set order. It
 * then restores the default output and input devices that were current before the restart. Both
 * paths make sure a Windows default output that existed before startup or restart still drives
 * configuration loading.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.WaveLink.AppLogic.Datatypes.Exceptions;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;
using Microsoft.Windows.AppLifecycle;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services
{
    /// <inheritdoc />
    internal class AppLogicBootstrapper : IAppLogicBootstrapper, IDisposable
    {
        private readonly IAudioDeviceManager    _audioDeviceManager;
        private readonly IIODeviceManager       _ioDeviceManager;
        private readonly IAudioAppRouting       _audioAppRouting;
        private readonly IAudioPluginHostService _audioPluginHost;
        private readonly IAudioEngine           _engine;
        private readonly IWaveCastStateMonitor             _waveCastStateMonitor;
        private readonly IWaveCastAudioRouter              _waveCastAudioRouter;
        private readonly IWaveCastRoutingReconciler   _waveCastRoutingReconciler;
        private readonly IConfiguration         _configuration;
        private readonly IAudioPipelines        _audioPipelines;
        private readonly ILoadingStatusService  _loadingStatus;
        private readonly IAudioSessionsObserverService _audioSessionsObserver;
        private readonly ILogger<AppLogicBootstrapper> _log;
        /// <summary>
        /// Created with one slot, so only one RestartAsync runs at a time and any later call waits
        /// for it.
        /// </summary>
        private readonly SemaphoreSlim _restartSemaphore;

        public AppLogicBootstrapper(
            IAudioDeviceManager audioDeviceManager,
            IIODeviceManager ioDeviceManager,
            IAudioAppRouting audioAppRouting,
            IAudioPluginHostService audioPluginHost,
            IAudioEngine engine,
            IWaveCastStateMonitor waveCastStateMonitor,
            IWaveCastAudioRouter waveCastAudioRouter,
            IWaveCastRoutingReconciler waveCastRoutingReconciler,
            IConfiguration configuration,
            IAudioPipelines audioPipelines,
            ILoadingStatusService loadingStatus,
            IAudioSessionsObserverService audioSessionsObserver,
            ILogger<AppLogicBootstrapper> log)
        {
            _audioDeviceManager   = audioDeviceManager;
            _ioDeviceManager      = ioDeviceManager;
            _audioAppRouting      = audioAppRouting;
            _audioPluginHost      = audioPluginHost;
            _engine               = engine;
            _waveCastStateMonitor             = waveCastStateMonitor;
            _waveCastAudioRouter              = waveCastAudioRouter;
            _waveCastRoutingReconciler   = waveCastRoutingReconciler;
            _configuration        = configuration;
            _audioPipelines       = audioPipelines;
            _loadingStatus        = loadingStatus;
            _audioSessionsObserver = audioSessionsObserver;
            _log                  = log;
            _restartSemaphore     = new SemaphoreSlim(1, 1);
        }

        /// <inheritdoc />
        public async Task InitializeAsync(AppActivationArguments? args)
        {
            _log.LogInformation("Starting to initialize AppLogic");

            // Read before any subsystem initializes, because initializing the devices can change
            // the Windows default. WDM drivers may set themselves as default.
            var preStartupDefaultOutputEndpointId = _audioDeviceManager.GetDefaultOutputEndpointId();
            if (preStartupDefaultOutputEndpointId is not null)
            {
                _log.LogInformation("Captured pre-startup default output endpoint: {EndpointId}", preStartupDefaultOutputEndpointId);
            }

            _log.LogInformation("Initializing audio engine");
            _loadingStatus.SetStatus(LoadingStatus.InitializingAudioEngine);
            // The engine comes first, and device detection, routing and configuration follow it in
            // that order.
            await _engine.InitializeAsync(args);
            
            _log.LogInformation("Initializing audio device manager");
            _loadingStatus.SetStatus(LoadingStatus.DetectingDevices);
            await _audioDeviceManager.InitializeAsync(args);

            _log.LogInformation("Initializing audio app routing");
            _loadingStatus.SetStatus(LoadingStatus.SettingUpAppRouting);
            await _audioAppRouting.InitializeAsync(args);
            
            _log.LogInformation("Initializing configuration");
            _loadingStatus.SetStatus(LoadingStatus.LoadingConfiguration);

            // Resolving the endpoint id has to wait until the device manager has initialized and
            // enumerated devices. If the id no longer matches any device, preStartupOutput stays
            // null.
            IMMAudioDeviceModel? preStartupOutput = null;
            if (preStartupDefaultOutputEndpointId is not null)
            {
                preStartupOutput = _audioDeviceManager.GetAudioDeviceByEndpointId(preStartupDefaultOutputEndpointId);
                if (preStartupOutput is null)
                {
                    _log.LogWarning(
                        "Pre-startup default output endpoint {EndpointId} is no longer available; Configuration.Load will fall back to the current Windows default output device.",
                        preStartupDefaultOutputEndpointId);
                }
            }

            // A null argument makes configuration fall back to the current Windows default output.
            _configuration.Load(preStartupOutput);

            _log.LogInformation("Initializing audio plugin host");
            _loadingStatus.SetStatus(LoadingStatus.ScanningPlugins);
            await _audioPluginHost.InitializeAsync(args);

            _log.LogInformation("Initializing Wave Cast");
            await _waveCastStateMonitor.InitializeAsync(args);

            // The router and reconciler get no initialize call here. Only their runtime type names
            // are logged.
            _log.LogInformation("Wave Cast audio router started ({Router})", _waveCastAudioRouter.GetType().Name);
            _log.LogInformation("Wave Cast routing reconciler started ({Reconciler})", _waveCastRoutingReconciler.GetType().Name);

            _log.LogInformation("Successfully started initializing AppLogic");
        }

        /// <summary>
        /// Either snapshot argument, if given, replaces the live default device that would
        /// otherwise be saved and later restored. For example, a caller that captured the output
        /// before triggering a driver reinstall passes it here, so the reinstalled driver's
        /// self-made default is undone.
        /// </summary>
        public async Task RestartAsync(
            Models.IMMAudioDeviceModel? preSnapshotOutput = null,
            Models.IMMAudioDeviceModel? preSnapshotInput = null,
            CancellationToken ct = default)
        {
            // Runs before the try block. If this wait times out, or the token cancels it, the
            // finally block never runs, so Release is only called by a caller that actually holds
            // the slot.
            if (!await _restartSemaphore.WaitAsync(TimeSpan.FromSeconds(60), ct))
            {
                throw new TimeoutException("AppLogic restart timed out waiting for a prior restart to complete (60s).");
            }

            // Tracks whether SuspendTimerTicks has run. ResumeTimerTicks is then only called to
            // match an actual suspend, even if a step fails before the suspend.
            var engineSuspended = false;
            try
            {
                _log.LogInformation("Starting AppLogic restart");

                // A snapshot, when given, is preferred over the live Windows default.
                var savedDefaultOutput = preSnapshotOutput ?? _audioDeviceManager.GetDefaultOutputDevice();
                var savedDefaultInput  = preSnapshotInput  ?? _audioDeviceManager.GetDefaultInputDevice();

                // Logging happens only when at least one device was saved. When both are null,
                // nothing is restored later.
                if (savedDefaultOutput != null || savedDefaultInput != null)
                {
                    _log.LogInformation(
                        "Saved default devices before restart: output={OutputEndpoint}, input={InputEndpoint} (pre-snapshot={WasPreSnapshot})",
                        savedDefaultOutput?.EndpointId ?? "(none)",
                        savedDefaultInput?.EndpointId ?? "(none)",
                        preSnapshotOutput != null || preSnapshotInput != null);
                }

                // Suppress interim device transitions fired by the reinit storm.
                _audioDeviceManager.SuppressDeviceChangeEvents = true;

                // Freeze the engine timer while devices are torn down and re-created.
                _engine.SuspendTimerTicks();
                engineSuspended = true;

                _log.LogInformation("Teardown: AudioPipelines");
                // Teardown runs from the highest layer down to the engine, roughly the reverse of
                // initialization. Each service is released before the layer it depends on goes
                // away.
                _audioPipelines.TeardownForRestart();

                _log.LogInformation("Teardown: Configuration");
                _configuration.TeardownForRestart();

                _log.LogInformation("Teardown: AudioPluginHost");
                await _audioPluginHost.TeardownForRestartAsync();

                _log.LogInformation("Teardown: AudioAppRouting");
                await _audioAppRouting.TeardownForRestartAsync();

                _log.LogInformation("Teardown: AudioDeviceManager");
                _audioDeviceManager.TeardownForRestart();

                _log.LogInformation("Teardown: AudioEngine");
                _engine.TeardownForRestart();

                _log.LogInformation("Re-init: AudioEngine");
                // Re-init passes no activation arguments, but it does pass the token, so a
                // cancellation can stop the rebuild between steps.
                await _engine.InitializeAsync(null, ct);

                _log.LogInformation("Re-init: AudioDeviceManager (waiting for WDM devices)");
                await _audioDeviceManager.InitializeAsync(null, ct);

                // Add all open devices now that the WDM device set has settled.
                _log.LogInformation("Re-enumerating audio engine devices after WDM device set settled");
                // This call comes only after the device manager has finished waiting for WDM
                // devices. Otherwise the engine would enumerate a partial device set.
                _engine.AddAllOpenDevices(true);

                // Refresh the IO device cache after WDM devices are present,
                // deferring engine device refreshes until it is done.
                _log.LogInformation("Re-init: refresh ioDeviceCache");
                // Engine device refreshes are held back while the IO cache rebuilds.
                // FlushDeferredDeviceRefresh in the finally block applies them even if the refresh
                // throws.
                _engine.DeferDeviceRefresh = true;
                try
                {
                    _ioDeviceManager.RefreshFromAudioDeviceManager();
                }
                finally
                {
                    _engine.FlushDeferredDeviceRefresh();
                }

                _log.LogInformation("Re-init: AudioSessionsObserver (re-subscribing to new devices)");
                // Sessions must re-subscribe because the device objects they observed were
                // destroyed during teardown.
                _audioSessionsObserver.RefreshFromCurrentDevices();

                _log.LogInformation("Re-init: AudioAppRouting");
                await _audioAppRouting.InitializeAsync(null, ct);

                _log.LogInformation("Re-init: AudioPluginHost");
                // This restart-specific entry point is used instead of InitializeAsync.
                await _audioPluginHost.InitializeForRestartAsync(ct);

                // This is the last cancellation point. After it, loading the configuration and
                // restoring the defaults run without checking the token.
                ct.ThrowIfCancellationRequested();

                _log.LogInformation("Re-init: Configuration");
                // The saved default output is resolved against the re-created devices; null means
                // the configuration uses the current Windows default.
                _configuration.Load(savedDefaultOutput is null
                    ? null
                    : _audioDeviceManager.GetAudioDeviceByEndpointId(savedDefaultOutput.EndpointId));

                // Restore system default devices (WDM drivers may have set themselves as default)
                _audioDeviceManager.TrySetDefaultDevice(savedDefaultOutput, false);
                // The second argument selects the flow: false restores the output default and true
                // restores the input default.
                _audioDeviceManager.TrySetDefaultDevice(savedDefaultInput, true);

                _log.LogInformation("AppLogic restart completed successfully");
            }
            catch (OperationCanceledException)
            {
                // Cancellation by the caller is logged at Information and rethrown.
                _log.LogInformation("AppLogic restart cancelled during re-init phase (caller cancelled CT).");
                // OperationCanceledException is caught before the general handler, so a
                // cancellation is not logged as an error.
                throw;
            }
            catch (IncompleteDriverInstallationException ex)
            {
                _log.LogError(ex, "AppLogic restart failed: WDM devices not available after restart");
                // A missing WDM device set gets its own error message and is rethrown unchanged.
                throw;
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "AppLogic restart failed");
                throw;
            }
            finally
            {
                // Cleanup runs on success, cancellation and failure alike. That way the engine
                // timer, device events and the semaphore are never left blocked.
                if (engineSuspended)
                {
                    _engine.ResumeTimerTicks();
                }
                // Always cleared, so device events resume even after a failed restart.
                _audioDeviceManager.SuppressDeviceChangeEvents = false;
                // Frees the slot for the next waiting RestartAsync caller.
                _restartSemaphore.Release();
            }
        }

        /// <summary>
        /// Disposes the restart semaphore.
        /// </summary>
        public void Dispose()
        {
            // Does not tear down the injected services, which this class received but did not
            // create.
            _restartSemaphore.Dispose();
        }
    }
}
