/*
 * Wires the Prompter feature into a Microsoft.Extensions.DependencyInjection container through one
 * static method on its entry-point interface, so hosts call IPrompter.RegisterServices(services)
 * before building the provider. It registers shared services as singletons and per-use objects as
 * transients. Where one concrete class serves several interfaces, the interfaces are bound with
 * factory lambdas that resolve the concrete singleton, so every interface yields that one
 * instance. The voice-sync model providers are built by hand-written factories that pass explicit
 * constructor arguments. Nothing is created here; each lambda and constructor runs lazily on the
 * first resolve of its service.
 */
using Obvoto.Prompter.ViewModels;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Obvoto.Prompter.ViewModels.Editor.Documents;
using Obvoto.Prompter.ViewModels.Onboarding;
using Obvoto.Prompter.ViewModels.ScriptLibrary;
using Obvoto.Prompter.Services.Devices;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.Prompter;

/// <summary>
/// Contract for the Prompter root object; it extends IDisposable, so whoever owns the instance is
/// expected to dispose it.
/// </summary>
public interface IPrompter : IDisposable
{
    /// <summary>
    /// Asynchronous setup step for the Prompter; being a separate call from construction, it lets
    /// the container build the object before any awaited work runs.
    /// </summary>
    Task InitializeAsync();

    /// <summary>
    /// Registers Prompter services and view model factories in the provided service collection.
    /// </summary>
    public static void RegisterServices(ServiceCollection services)
    {
        // The concrete Prompter is the single source instance; the IPrompter and
        // IVirtualPrompterCreator bindings below forward to it, so all three resolve to the same
        // object.
        services.AddSingleton<Prompter>();
        // A factory that looks up Prompter instead of AddSingleton<IPrompter, Prompter>(); the
        // latter would give IPrompter its own separate Prompter singleton.
        services.AddSingleton<IPrompter>(sp => sp.GetRequiredService<Prompter>());
        // Slot into the shared virtual-device catalog so the Devices page
        // can show Prompter alongside Studio / Chat.
        services.AddSingleton<IVirtualPrompterCreator>(sp => sp.GetRequiredService<Prompter>());
        // The same forwarding pattern: the registry is registered once by type and then exposed
        // through its interface, so both lookups share one registry.
        services.AddSingleton<PrompterDeviceRegistry>();
        services.AddSingleton<IPrompterDeviceRegistry>(sp => sp.GetRequiredService<PrompterDeviceRegistry>());
        // The usage tracker is registered concretely and again as IUsageSummarySource, letting
        // shared Studio code read its summary from the same tracker that Prompter code updates.
        services.AddSingleton<Obvoto.Prompter.Services.Tracking.PrompterUsageTracker>();
        services.AddSingleton<Obvoto.Studio.Common.Services.Tracking.IUsageSummarySource>(sp =>
            sp.GetRequiredService<Obvoto.Prompter.Services.Tracking.PrompterUsageTracker>());
        // A plain interface-to-class singleton, because no other interface needs this snapshot
        // source's instance.
        services.AddSingleton<Obvoto.Prompter.Services.Tracking.IPrompterSettingsSnapshotSource,
            Obvoto.Prompter.Services.Tracking.PrompterSettingsSnapshotSource>();
        // The preview surface registry is resolvable both as its concrete type and through the
        // Studio-common IPrompterPreviewSurfaceRegistry, and both return one instance.
        services.AddSingleton<Obvoto.Prompter.Services.Preview.PrompterPreviewSurfaceRegistry>();
        services.AddSingleton<IPrompterPreviewSurfaceRegistry>(sp =>
            sp.GetRequiredService<Obvoto.Prompter.Services.Preview.PrompterPreviewSurfaceRegistry>());

        // One HardwarePrompterEntitlementSource object is exposed under three types: itself, the
        // generic IEntitlementSource and IHardwarePrompterPresence, so the entitlement result and
        // the presence check come from the same state.
        services.AddSingleton<Obvoto.Prompter.Services.Licensing.HardwarePrompterEntitlementSource>();
        services.AddSingleton<Obvoto.BaseClasses.Core.Entitlements.IEntitlementSource>(sp => sp.GetRequiredService<Obvoto.Prompter.Services.Licensing.HardwarePrompterEntitlementSource>());
        services.AddSingleton<Obvoto.Prompter.Services.Licensing.IHardwarePrompterPresence>(sp => sp.GetRequiredService<Obvoto.Prompter.Services.Licensing.HardwarePrompterEntitlementSource>());
        // The access gate and lock notice are independent singletons; any dependency they declare
        // on the interfaces above receives the shared entitlement instance.
        services.AddSingleton<Obvoto.Prompter.Services.Licensing.IVirtualPrompterAccessGate, Obvoto.Prompter.Services.Licensing.VirtualPrompterAccessGate>();
        services.AddSingleton<Obvoto.Prompter.Services.Licensing.IVirtualPrompterLockNotice, Obvoto.Prompter.Services.Licensing.VirtualPrompterLockNotice>();

        // A single debouncer factory is shared across the app; the debouncers it makes are not
        // registered in the container.
        services.AddSingleton<Obvoto.Prompter.Helpers.IDebouncerFactory, Obvoto.Prompter.Helpers.DebouncerFactory>();

        services.AddSingleton<Services.IDisplayAreaService, Services.DisplayAreaService>();
        // Coordinates Prompter window restoration when a hardware Stream Deck
        // display re-attaches or the user re-enables a virtual display preview.
        services.AddSingleton<Services.IPrompterDisplayReconnectCoordinator, Services.PrompterDisplayReconnectCoordinator>();
        // Transient, so every resolve gets a new display factory; a singleton that injects it
        // still keeps the one copy it received.
        services.AddTransient<Obvoto.Prompter.Models.Prompter.Display.IPrompterDisplayFactory, Obvoto.Prompter.Models.Prompter.Display.PrompterDisplayFactory>();

        // The view model factories are transient. Each consumer gets its own factory, and the
        // factory decides how long the view models it creates live.
        services.AddTransient<Obvoto.Prompter.ViewModels.Devices.IVirtualPrompterLicensingViewModelFactory, Obvoto.Prompter.ViewModels.Devices.VirtualPrompterLicensingViewModelFactory>();
        services.AddTransient<Obvoto.Prompter.ViewModels.Devices.IPrompterViewModelFactory, Obvoto.Prompter.ViewModels.Devices.PrompterViewModelFactory>();
        // Each physical prompter gets its own DisplayLink driver update view model from the view model factory.
        services.AddTransient<Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateViewModel>();
        // The window factory is transient, while the crosshair overlay window factory further down
        // is a singleton, so overlay creation goes through one shared factory.
        services.AddTransient<Controller.IPrompterWindowFactory, Controller.PrompterWindowFactory>();
        services.AddTransient<IVoiceSyncViewModelFactory, VoiceSyncViewModelFactory>();
        services.AddTransient<IMicrophoneSelectionViewModelFactory, MicrophoneSelectionViewModelFactory>();
        services.AddTransient<ISpeechModelViewModelFactory, SpeechModelViewModelFactory>();
        services.AddTransient<IScriptModeViewModelFactory, ScriptModeViewModelFactory>();
        services.AddTransient<IChatModeViewModelFactory, ChatModeViewModelFactory>();
        services.AddTransient<IDisplayModeViewModelFactory, DisplayModeViewModelFactory>();
        // Each camera crosshair view model factory resolve yields a new instance, matching the
        // other content-mode factories.
        services.AddTransient<Obvoto.Prompter.ViewModels.Content.Camera.ICameraCrosshairViewModelFactory, Obvoto.Prompter.ViewModels.Content.Camera.CameraCrosshairViewModelFactory>();
        services.AddSingleton<Views.Content.Camera.ICrosshairOverlayWindowFactory, Views.Content.Camera.CrosshairOverlayWindowFactory>();
        // The onboarding wizard view model factory is transient, like the other view model
        // factories.
        services.AddTransient<IPrompterWizardViewModelFactory, PrompterWizardViewModelFactory>();
        services.AddTransient<Obvoto.Prompter.Services.IPrompterWindowPlacementServiceFactory, Obvoto.Prompter.Services.PrompterWindowPlacementServiceFactory>();
        // Legacy script access, file access, the library service and the catalog are singletons,
        // so all open Prompter devices see one script library state.
        services.AddSingleton<Services.ScriptManagement.LegacyScripts.ILegacyScriptsService, Services.ScriptManagement.LegacyScripts.LegacyScriptsService>();
        services.AddSingleton<Obvoto.Prompter.Services.ScriptManagement.IScriptFileService, Obvoto.Prompter.Services.ScriptManagement.ScriptFileService>();
        services.AddSingleton<Obvoto.Prompter.Services.ScriptManagement.IPrompterScriptLibraryService, Obvoto.Prompter.Services.ScriptManagement.PrompterScriptLibraryService>();
        services.AddSingleton<IScriptLibraryCatalog, ScriptLibraryCatalog>();
        // Each document format has its own converter singleton; the general ITextConversionService
        // is registered after them and can take the format-specific services as dependencies.
        services.AddSingleton<Services.ScriptManagement.TextConversion.IDocxConversionService, Services.ScriptManagement.TextConversion.DocxConversionService>();
        services.AddSingleton<Services.ScriptManagement.TextConversion.IRtfConversionService, Services.ScriptManagement.TextConversion.RtfConversionService>();
        services.AddSingleton<Services.ScriptManagement.TextConversion.IHtmlConversionService, Services.ScriptManagement.TextConversion.HtmlConversionService>();
        services.AddSingleton<Services.ScriptManagement.TextConversion.IOdtConversionService, Services.ScriptManagement.TextConversion.OdtConversionService>();
        services.AddSingleton<Services.ScriptManagement.TextConversion.ITextConversionService, Services.ScriptManagement.TextConversion.TextConversionService>();

        // Token storage is one singleton, so chat sign-in tokens are read and written through a
        // single service.
        services.AddSingleton<Services.Auth.ITokenStorageService, Services.Auth.DpapiTokenStorageService>();

        // The profile image cache, account store, watched-channel store and chat service are
        // singletons, so cached images and channel lists are shared by every chat view.
        services.AddSingleton<Services.Chat.IChatProfileImageCache, Services.Chat.ChatProfileImageCache>();
        services.AddSingleton<Services.Chat.IMockChatAccountStore, Services.Chat.MockChatAccountStore>();
        services.AddSingleton<Services.Chat.IWatchedChatChannelStore, Services.Chat.WatchedChatChannelStore>();
        services.AddSingleton<Services.Chat.IChatService, Services.Chat.ChatService>();

        // Keyed transients: the same IChatAuthProvider interface maps to a different class per
        // ChatPlatform enum value, resolved with GetRequiredKeyedService or [FromKeyedServices]; a
        // platform value without a key here fails to resolve.
        services.AddKeyedTransient<Obvoto.Prompter.Models.Chat.IChatAuthProvider, Obvoto.Prompter.Models.Chat.Twitch.TwitchAuthProvider>(Datatypes.Enums.ChatPlatform.Twitch);
        services.AddKeyedTransient<Obvoto.Prompter.Models.Chat.IChatAuthProvider, Obvoto.Prompter.Models.Chat.Kick.KickAuthProvider>(Datatypes.Enums.ChatPlatform.Kick);
        services.AddKeyedTransient<Obvoto.Prompter.Models.Chat.IChatAuthProvider, Obvoto.Prompter.Models.Chat.YouTube.YouTubeAuthProvider>(Datatypes.Enums.ChatPlatform.YouTube);
        // The client and platform-provider factories are transient, so each resolve gets a new
        // factory instance.
        services.AddTransient<Obvoto.Prompter.Models.Chat.IChatClientFactory, Obvoto.Prompter.Models.Chat.ChatClientFactory>();
        services.AddTransient<Obvoto.Prompter.Models.Chat.IChatPlatformProviderFactory, Obvoto.Prompter.Models.Chat.ChatPlatformProviderFactory>();

        // The editor launcher, zoom watcher and backup service are singletons. Document view
        // models and editors come from transient factories, one per request.
        services.AddSingleton<Obvoto.Prompter.Services.Editor.IPrompterEditorLauncher, Obvoto.Prompter.Services.Editor.PrompterEditorLauncher>();
        services.AddSingleton<Obvoto.Prompter.Services.Editor.IEditorZoomWatcher, Obvoto.Prompter.Services.Editor.EditorZoomWatcher>();
        services.AddSingleton<Services.Editor.IDocumentBackupService, Services.Editor.DocumentBackupService>();
        services.AddTransient<IDocumentViewModelFactory, DocumentViewModelFactory>();
        services.AddTransient<ViewModels.Editor.IEditorFactory, ViewModels.Editor.EditorFactory>();

        // Device support service.
        services.AddSingleton<Obvoto.Prompter.Services.DeviceSupport.IPrompterDeviceSupportService,
                              Obvoto.Prompter.Services.DeviceSupport.PrompterDeviceSupportService>();

        // Display-attachment notifications: one shared instance serves
        // both the publisher and the subscriber side.
        services.AddSingleton<Services.DeviceSupport.PrompterDisplayAttachmentEvents>();
        // Publisher and subscriber interfaces both forward to the one
        // PrompterDisplayAttachmentEvents singleton; without the forwarding, published events
        // would reach a different object than the one subscribers listen on.
        services.AddSingleton<Services.DeviceSupport.IPrompterDisplayAttachmentPublisher>(sp =>
            sp.GetRequiredService<Services.DeviceSupport.PrompterDisplayAttachmentEvents>());
        services.AddSingleton<Services.DeviceSupport.IPrompterDisplayAttachmentSubscriber>(sp =>
            sp.GetRequiredService<Services.DeviceSupport.PrompterDisplayAttachmentEvents>());

        // Voice-sync speech-recognition pipeline. AudioCaptureService
        // is transient so a singleton capture service doesn't have
        // its events multicast across every open Prompter device.
        services.AddTransient<Obvoto.Prompter.Services.AudioCapture.IAudioCaptureService,
                              Obvoto.Prompter.Services.AudioCapture.AudioCaptureService>();
        // Transient configuration: the two model provider singletons below each resolve it once in
        // their factory and keep that instance for the life of the container.
        services.AddTransient<Obvoto.Prompter.VoiceSync.IVoiceSyncConfiguration,
                              Obvoto.Prompter.VoiceSync.VoiceSyncConfiguration>();
        // Transient so each consumer gets its own audio buffer.
        services.AddTransient<Obvoto.Prompter.VoiceSync.Speech.IAudioBuffer,
                              Obvoto.Prompter.VoiceSync.Speech.AudioBuffer>();
        // The ONNX Runtime environment service and the inference session factory are singletons,
        // so every model provider builds its sessions through the same shared objects.
        services.AddSingleton<Obvoto.Prompter.VoiceSync.Models.IOrtEnvironmentService,
                              Obvoto.Prompter.VoiceSync.Models.OrtEnvironmentService>();
        services.AddSingleton<Obvoto.Prompter.VoiceSync.Models.IInferenceSessionFactory,
                              Obvoto.Prompter.VoiceSync.Models.InferenceSessionFactory>();
        // Built by an explicit factory that resolves each constructor argument with
        // GetRequiredService, which throws if IFileSystem, ILoggerFactory or another dependency
        // was never registered by the host.
        services.AddSingleton<Obvoto.Prompter.VoiceSync.Models.Wav2Vec2.Wav2Vec2ModelProvider>(sp =>
            new Obvoto.Prompter.VoiceSync.Models.Wav2Vec2.Wav2Vec2ModelProvider(
                sp.GetRequiredService<System.IO.Abstractions.IFileSystem>(),
                sp.GetRequiredService<Obvoto.Prompter.VoiceSync.Models.IInferenceSessionFactory>(),
                sp.GetRequiredService<Obvoto.Prompter.VoiceSync.IVoiceSyncConfiguration>(),
                sp.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>()));
        // The same construction as the Wav2Vec2 provider, also registered under its concrete type
        // so the composite below can request it by class.
        services.AddSingleton<Obvoto.Prompter.VoiceSync.Models.Nemo.NemoModelProvider>(sp =>
            new Obvoto.Prompter.VoiceSync.Models.Nemo.NemoModelProvider(
                sp.GetRequiredService<System.IO.Abstractions.IFileSystem>(),
                sp.GetRequiredService<Obvoto.Prompter.VoiceSync.Models.IInferenceSessionFactory>(),
                sp.GetRequiredService<Obvoto.Prompter.VoiceSync.IVoiceSyncConfiguration>(),
                sp.GetRequiredService<Microsoft.Extensions.Logging.ILoggerFactory>()));
        // The composite receives the two concrete provider singletons, so resolving
        // ISpeechTranscriptionModelProvider wraps the same instances that are returned when those
        // providers are resolved directly.
        services.AddSingleton<Obvoto.Prompter.VoiceSync.Speech.ISpeechTranscriptionModelProvider>(sp =>
            new Obvoto.Prompter.VoiceSync.Speech.CompositeSpeechTranscriptionModelProvider(
                sp.GetRequiredService<Obvoto.Prompter.VoiceSync.Models.Wav2Vec2.Wav2Vec2ModelProvider>(),
                sp.GetRequiredService<Obvoto.Prompter.VoiceSync.Models.Nemo.NemoModelProvider>()));
        // Model downloads and their notifications are app-wide singletons, so download progress is
        // shared rather than held per device.
        services.AddSingleton<Obvoto.Prompter.VoiceSync.Models.IModelDownloadService, Obvoto.Prompter.VoiceSync.Models.ModelDownloadService>();
        services.AddSingleton<Obvoto.Prompter.VoiceSync.Models.IModelDownloadNotifications, Obvoto.Prompter.VoiceSync.Models.ModelDownloadNotifications>();
        // Storage change events use the shared publisher/subscriber pattern; a change published by
        // one component reaches subscribers that resolved the other interface.
        services.AddSingleton<Obvoto.Prompter.VoiceSync.Models.VoiceSyncStorageEvents>();
        services.AddSingleton<Obvoto.Prompter.VoiceSync.Models.IVoiceSyncStorageChangePublisher>(sp =>
            sp.GetRequiredService<Obvoto.Prompter.VoiceSync.Models.VoiceSyncStorageEvents>());
        services.AddSingleton<Obvoto.Prompter.VoiceSync.Models.IVoiceSyncStorageChangeSubscriber>(sp =>
            sp.GetRequiredService<Obvoto.Prompter.VoiceSync.Models.VoiceSyncStorageEvents>());
        // The execution provider install service is a singleton, so there is a single installer
        // object for the whole app.
        services.AddSingleton<Obvoto.Prompter.VoiceSync.Models.IExecutionProviderInstallService, Obvoto.Prompter.VoiceSync.Models.ExecutionProviderInstallService>();
        // Transient so each consumer gets its own matching pipeline.
        services.AddTransient<Obvoto.Prompter.VoiceSync.Matching.IVoiceSyncMatchingService,
                              Obvoto.Prompter.VoiceSync.Matching.VoiceSyncMatchingService>();

        // Content dialogs are transient, so each resolve creates a new dialog object.
        services.AddTransient<Views.Dialogs.ScriptDeletedContentDialog>();
        services.AddTransient<Views.Dialogs.ScriptChangedExternallyContentDialog>();
        services.AddTransient<Views.Dialogs.RenameScriptContentDialog>();
        services.AddTransient<Views.Dialogs.ImportScriptsContentDialog>();
        services.AddTransient<Views.Dialogs.SignOutConfirmationDialog>();
        services.AddTransient<Views.Dialogs.DeleteScriptDialog>();
        services.AddTransient<Views.Dialogs.UnsavedChangesContentDialog>();
        services.AddTransient<Views.Dialogs.CrosshairAdjustDialog>();
    }
}
