/*
 * Wires the audio app's service graph into a Microsoft dependency injection collection, so a
 * provider built from it can construct each service on demand. Nearly every service is a
 * singleton, meaning one shared instance per provider carries state between all of its consumers;
 * the two mix model factories are transient. Factory lambdas and Lazy wrappers run only when
 * resolved. That lets a registration name services added further down, and lets some constructors
 * defer a dependency to break a cycle. Registration order matters only where one service type is
 * added more than once.
 */
using Obvoto.WaveLink.AppLogic.IAudioPolicyConfigAPI;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AppCatalog;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.DriverUpdate;
using Obvoto.WaveLink.AppLogic.Services.EventTracker;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;
using Obvoto.WaveLink.AppLogic.Services.HealthReport;
using Obvoto.WaveLink.AppLogic.Services.Hid;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.StreamDeck;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Inbound;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Local;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Sync;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Transport;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.WaveLink.AppLogic.Services;

public static class AppLogicServices
{
    /// <summary>
    /// Only adds descriptors and constructs nothing; the caller must build a provider from the
    /// collection afterwards and resolve services from that.
    /// </summary>
    public static void Register(ServiceCollection services)
    {
        // With the default provider, order among services registered only once does not change
        // what gets resolved.
        services.AddSingleton<ILoadingStatusService, LoadingStatusService>();
        services.AddSingleton<IAppLogicBootstrapper, AppLogicBootstrapper>();
        services.AddSingleton<IEventTrackerService, EventTrackerService>();

        services.AddSingleton<IDriverUpdateService, DriverUpdateService>();
        services.AddSingleton<ITlSetupFxRegistryReader, TlSetupFxRegistryReader>();
        services.AddSingleton<IDriverPresenceProbe, DriverPresenceProbe>();

        services.AddSingleton<IAudioDeviceObserverService, AudioDeviceObserverService>();
        services.AddSingleton<IAudioDeviceManager, AudioDeviceManager>();
        services.AddSingleton<IAudioSessionsObserverService, AudioSessionsObserverService>();
        services.AddSingleton<IAudioPolicyConfig, AudioPolicyConfig>();
        services.AddSingleton<IAudioEngine, AudioEngine>();
        services.AddSingleton<IPermissionMonitor, PermissionMonitor>();
        services.AddSingleton<IWaveCastEngine, WaveCastEngine>();
        services.AddSingleton<IWaveCastErrorFeed, WaveCastErrorFeed>();
        services.AddSingleton<IWaveCastStateMonitor, WaveCastStateMonitor>();
        services.AddSingleton<IWaveCastMarketplaceLicensing, WaveCastMarketplaceLicensing>();
        services.AddSingleton<IRemoteMixerTransport, RemoteMixerTransport>();
        services.AddSingleton<IRemoteMixerStateStore, RemoteMixerStateStore>();
        services.AddSingleton<ILocalMixerSnapshotProvider, LocalMixerSnapshotProvider>();
        services.AddSingleton<ILocalMixerChangeTracker, LocalMixerChangeTracker>();
        services.AddSingleton<IRemoteMixerSyncPump, RemoteMixerSyncPump>();
        services.AddSingleton<IRemoteMixerSyncService, RemoteMixerSyncService>();
        services.AddSingleton<IRemoteLevelMeterService, RemoteLevelMeterService>();
        services.AddSingleton<IWaveCastChannelProvisioner, WaveCastChannelProvisioner>();
        services.AddSingleton<IWaveCastRoutingGate, WaveCastRoutingGate>();
        services.AddSingleton<IWaveCastRoutingLedger, WaveCastRoutingLedger>();
        services.AddSingleton<IWaveCastFeedbackLoopGuard, WaveCastFeedbackLoopGuard>();
        // IFeedbackLoopGuard gets a proxy around the same singleton guard, so callers of either
        // interface act on one shared guard rather than two.
        services.AddSingleton<IFeedbackLoopGuard>(sp => new FeedbackLoopGuardProxy(sp.GetRequiredService<IWaveCastFeedbackLoopGuard>()));
        services.AddSingleton<IWaveCastAudioRouter, WaveCastAudioRouter>();

        services.AddSingleton<IWaveCastRoutingReconciler, WaveCastRoutingReconciler>();
        services.AddSingleton<IDeviceSupportService, DeviceSupportService>();
        services.AddSingleton<IAudioPluginHostService, AudioPluginHostService>();
        services.AddSingleton<IAudioAppRouting, AudioAppRoutingService>();
        services.AddSingleton<ISuggestionProvider, SuggestionProvider>();
        services.AddSingleton<IBlacklistProvider, BlacklistProvider>();
        services.AddSingleton<IAppGroupingProvider, AppGroupingProvider>();
        services.AddSingleton<IHardwareMixingObserverService, HardwareMixingObserverService>();
        services.AddSingleton<IHidDeviceRegistry, HidDeviceRegistry>();
        services.AddSingleton<IHidParameterService, VoxaraParameterService>();
        services.AddSingleton<IChannelBoostService, ChannelBoostService>();
        // Four IConfigurationChangeSource entries are added, each a proxy over a different
        // singleton. Resolving IEnumerable<IConfigurationChangeSource> yields all four in this
        // order, while resolving a single IConfigurationChangeSource returns only the last, the
        // channel boost proxy. IAudioMixer is registered further down, which works because this
        // lambda runs only at resolution.
        services.AddSingleton<IConfigurationChangeSource>(sp => new ConfigurationChangeSourceProxy(sp.GetRequiredService<IAudioMixer>()));
        // The cast is checked only at resolution. If the registered device manager does not
        // implement IConfigurationChangeSource, resolving this entry throws InvalidCastException,
        // and the same holds for the two lines below.
        services.AddSingleton<IConfigurationChangeSource>(sp => new ConfigurationChangeSourceProxy((IConfigurationChangeSource)sp.GetRequiredService<IAudioDeviceManager>()));
        services.AddSingleton<IConfigurationChangeSource>(sp => new ConfigurationChangeSourceProxy((IConfigurationChangeSource)sp.GetRequiredService<IDeviceSupportService>()));
        services.AddSingleton<IConfigurationChangeSource>(sp => new ConfigurationChangeSourceProxy((IConfigurationChangeSource)sp.GetRequiredService<IChannelBoostService>()));
        services.AddSingleton<IConfigurationSaveScheduler, ConfigurationSaveScheduler>();
        services.AddSingleton<IConfiguration, Configuration.Configuration>();
        services.AddSingleton<IAudioPipelines, AudioPipeline>();

        services.AddSingleton<IIODeviceManager, IODeviceManager>();
        services.AddSingleton<IWaveHardwareInputRegistry, WaveHardwareInputRegistry>();

        services.AddSingleton<IAudioInputModelFactory, AudioInputModelFactory>();
        // Transient, so every consumer asking for a mix-input model factory gets a new instance,
        // unlike the singleton input model factory above.
        services.AddTransient<IAudioInputMixModelFactory, AudioInputMixModelFactory>();
        services.AddTransient<IAudioMixModelFactory, AudioMixModelFactory>();

        services.AddSingleton<IAudioMixer, AudioMixer>();
        services.AddSingleton<IInputChannelCapacity, InputChannelCapacity>();
        // Each request gets a fresh Lazy, but its Value resolves the one IAudioMixer singleton,
        // and only on first access. A constructor can therefore accept it without forcing the
        // mixer to be built at that point.
        services.AddTransient<Lazy<IAudioMixer>>(sp => new Lazy<IAudioMixer>(() => sp.GetRequiredService<IAudioMixer>()));
        services.AddTransient<Lazy<IDeviceSupportService>>(sp => new Lazy<IDeviceSupportService>(() => sp.GetRequiredService<IDeviceSupportService>()));
        // AudioDeviceManager takes the tracker lazily: the tracker depends on device support, which
        // depends on the device manager.
        services.AddTransient<Lazy<IEventTrackerService>>(sp => new Lazy<IEventTrackerService>(() => sp.GetRequiredService<IEventTrackerService>()));

        services.AddSingleton<IWaveDeviceIdDistribution, WaveDeviceIdDistribution>();

        services.AddSingleton<IPresentationMode, PresentationMode>();
        services.AddSingleton<IPresentationFakeAppStore, PresentationFakeAppStore>();
        services.AddSingleton<IPresentationFakeDeviceStore, PresentationFakeDeviceStore>();
        services.AddSingleton<IPresentationFakeDevices, PresentationFakeDevices>();

        services.AddSingleton<ISoundboardService, SoundboardService>();
        services.AddSingleton<ISoundboardAllowedHostsProvider, SoundboardAllowedHostsProvider>();

        services.AddSingleton<IStreamDeckActionFileWriter, StreamDeckActionFileWriter>();

        // Registered by concrete type with no interface, so these two can be resolved only as
        // AudioSessionReportService and HealthReportService themselves.
        services.AddSingleton<AudioSessionReportService>();
        services.AddSingleton<HealthReportService>();
    }
}
