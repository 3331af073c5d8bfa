/*
 * Builds and runs the JSON-RPC WebSocket endpoint: the constructor creates the shared identity
 * stores, the DTO builder and every request handler, gives each handler the same notification
 * sender and registers their methods on the server. StartAsync starts the server with an origin
 * policy taken from settings and then starts the handlers in a fixed order; StopAsync stops them
 * in reverse order and the server last. Notifications from all handlers pass through one lock, and
 * their send tasks are observed so that failures get logged. It also reacts to client disconnects
 * and forwards mix output changes to the output device handler.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.Core.Networking.WebSocket;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.Services.WebSocket.Handlers;
using Obvoto.WaveLink.Services.WaveCast.StreamDeck;
using Obvoto.WaveLink.ViewModels.AudioDevices;

using WaveLinkInputDeviceRequestHandler = Obvoto.WaveLink.Services.WebSocket.Handlers.InputDeviceRequestHandler;
using WaveLinkOutputDeviceRequestHandler = Obvoto.WaveLink.Services.WebSocket.Handlers.OutputDeviceRequestHandler;
using WaveLinkRemoteMixerRequestHandler = Obvoto.WaveLink.Services.WaveCast.StreamDeck.RemoteMixerRequestHandler;
using WaveLinkSoundboardRequestHandler = Obvoto.WaveLink.Services.WebSocket.Handlers.SoundboardRequestHandler;
using WaveLinkSubscriptionRequestHandler = Obvoto.WaveLink.Services.WebSocket.Handlers.SubscriptionRequestHandler;
using WaveLinkWindowModeRequestHandler = Obvoto.WaveLink.Services.WebSocket.Handlers.WindowModeRequestHandler;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.Services.WebSocket;

sealed class WebSocketService : IDisposable
{
    private readonly IJsonRpcServer _server;
    private readonly ISettingsService _settings;
    private readonly ILogger<WebSocketService> _log;
    private readonly DeviceListViewModel _deviceList;
    private readonly WebSocketDtoBuilder _dtoBuilder;
    /// <summary>
    /// Outputs and inputs get separate stores, shared with the DTO builder and the handlers so that
    /// ids sent out and ids later resolved come from the same mapping.
    /// </summary>
    private readonly WebSocketDeviceIdentityStore _outputDeviceIdentityStore;
    private readonly WebSocketDeviceIdentityStore _inputDeviceIdentityStore;
    private readonly ExportToStreamDeckViewModel _exportToStreamDeckViewModel;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ApplicationInfoRequestHandler _applicationInfoHandler;
    private readonly PluginInfoRequestHandler _pluginInfoHandler;
    private readonly WaveLinkInputDeviceRequestHandler _inputDeviceHandler;
    private readonly WaveLinkOutputDeviceRequestHandler _outputDeviceHandler;
    private readonly MixingTableRequestHandler _mixingTableHandler;
    private readonly WaveLinkSubscriptionRequestHandler _subscriptionHandler;
    private readonly WaveLinkWindowModeRequestHandler _windowModeHandler;
    private readonly WaveLinkSoundboardRequestHandler _soundboardHandler;
    private readonly IRemoteMixerRequestHandler _remoteMixerHandler;
    /// <summary>
    /// Guards only the hand-off of each notification to the server, not the wait for its
    /// completion.
    /// </summary>
    private readonly object _notificationSendLock = new();

    public WebSocketService(IJsonRpcServer server, ISettingsService settings, ILogger<WebSocketService> log,
        IApplicationConfiguration appConfig,
        IDispatcherQueueWrapper dispatcher, IThumbnailProvider thumbnailProvider, ILocalizationManager localizationManager,
        ITaskWrapper task, DeviceListViewModel deviceList, MixingTableViewModel mixingTableViewModel,
        IAudioAppRouting appRouting, IWindowNavigationService windowNavigationService, ISoundboardService soundboardService,
        TimeProvider timeProvider,
        ILogger<WaveLinkSubscriptionRequestHandler> subscriptionLog, Lazy<RemoteMixerViewModel> remoteMixer,
        IWaveCastEngine waveCastEngine)
    {
        _server = server;
        _settings = settings;
        _log = log;
        _deviceList = deviceList;
        _dispatcher = dispatcher;
        // Kept for reporting the plugin connection state when the last client disconnects.
        _exportToStreamDeckViewModel = mixingTableViewModel.ExportToStreamDeckViewModel;

        // Each store is backed by its own settings key, so output and input ids never share a
        // mapping.
        _outputDeviceIdentityStore = new WebSocketDeviceIdentityStore(settings, AppLogicSettings.WebSocketOutputDeviceIdentities);
        _inputDeviceIdentityStore = new WebSocketDeviceIdentityStore(settings, AppLogicSettings.WebSocketInputDeviceIdentities);

        _dtoBuilder = new WebSocketDtoBuilder(dispatcher, thumbnailProvider, localizationManager, mixingTableViewModel, deviceList,
            _outputDeviceIdentityStore, _inputDeviceIdentityStore);

        // Registers the DTO serialization context with the server before any handler is wired up.
        _server.AddJsonSerializerContexts(DtoSerializerContext.Default);

        // Channel images are built on the thread pool through the DTO builder rather than on the
        // thread that asks the cache.
        var remoteChannelImageCache = new RemoteChannelImageCache(
            source => Task.Run(() => _dtoBuilder.CreateChannelImageAsync(source)),
            timeProvider, Log.LoggerFactory.CreateLogger<RemoteChannelImageCache>());
        // The handler gets a callback rather than a value, so it reads the live connection count
        // each time it asks; the remote mixer view model is passed on still wrapped in Lazy.
        _remoteMixerHandler = new WaveLinkRemoteMixerRequestHandler(remoteMixer, waveCastEngine, dispatcher,
            new RemoteMixerDtoBuilder(localizationManager, WebSocketDtoBuilder.CreateMixImage), remoteChannelImageCache,
            () => HasConnectedClients, Log.LoggerFactory.CreateLogger<RemoteMixerNotificationQueue>());

        _applicationInfoHandler = new ApplicationInfoRequestHandler(appConfig);
        _pluginInfoHandler = new PluginInfoRequestHandler(_exportToStreamDeckViewModel, dispatcher);
        _inputDeviceHandler = new WaveLinkInputDeviceRequestHandler(deviceList, dispatcher, task, _dtoBuilder, _inputDeviceIdentityStore);
        _outputDeviceHandler =
            new WaveLinkOutputDeviceRequestHandler(deviceList, mixingTableViewModel.MainOutputDeviceViewModel, mixingTableViewModel, dispatcher,
                task, _dtoBuilder, _outputDeviceIdentityStore);
        _subscriptionHandler = new WaveLinkSubscriptionRequestHandler(appRouting, task, mixingTableViewModel, deviceList, dispatcher, _dtoBuilder,
            subscriptionLog, _outputDeviceIdentityStore, _inputDeviceIdentityStore, _remoteMixerHandler);
        // Created after the subscription and remote mixer handlers because it takes both as
        // constructor arguments.
        _mixingTableHandler = new MixingTableRequestHandler(mixingTableViewModel, dispatcher, task, _dtoBuilder, _subscriptionHandler, _remoteMixerHandler);
        _windowModeHandler = new WaveLinkWindowModeRequestHandler(windowNavigationService, dispatcher);

        var soundArtworkImageProvider = new SoundArtworkImageProvider(thumbnailProvider, _dtoBuilder.IconGenerator,
            Log.LoggerFactory.CreateLogger<SoundArtworkImageProvider>());
        _soundboardHandler = new WaveLinkSoundboardRequestHandler(soundboardService, soundArtworkImageProvider, timeProvider, Log.LoggerFactory.CreateLogger<WaveLinkSoundboardRequestHandler>());

        // Every handler shares this one sender, so all outgoing notifications are serialized by
        // the same lock.
        _applicationInfoHandler.SetNotificationCallback(SendNotification);
        _pluginInfoHandler.SetNotificationCallback(SendNotification);
        _inputDeviceHandler.SetNotificationCallback(SendNotification);
        _outputDeviceHandler.SetNotificationCallback(SendNotification);
        _mixingTableHandler.SetNotificationCallback(SendNotification);
        _subscriptionHandler.SetNotificationCallback(SendNotification);
        _windowModeHandler.SetNotificationCallback(SendNotification);
        _soundboardHandler.SetNotificationCallback(SendNotification);
        _remoteMixerHandler.SetNotificationCallback(SendNotification);

        _mixingTableHandler.MixOutputDeviceChanged += OnMixOutputDeviceChanged;
        _server.ClientDisconnected += OnClientDisconnected;

        // Each handler adds its JSON-RPC method names to the server here.
        _applicationInfoHandler.RegisterHandlers(_server);
        _pluginInfoHandler.RegisterHandlers(_server);
        _inputDeviceHandler.RegisterHandlers(_server);
        _outputDeviceHandler.RegisterHandlers(_server);
        _mixingTableHandler.RegisterHandlers(_server);
        _subscriptionHandler.RegisterHandlers(_server);
        _windowModeHandler.RegisterHandlers(_server);
        _soundboardHandler.RegisterHandlers(_server);
        _remoteMixerHandler.RegisterHandlers(_server);
    }

    public async Task StartAsync()
    {
        // When the setting is true only the Stream Deck origin is accepted; otherwise any origin
        // is allowed.
        bool useStreamDeckOrigin = _settings.Get<bool>(Configuration.Settings.LimitWebSocketOrigin);
        var options = WebSocketStartOptions.CreateDynamic(useStreamDeckOrigin
            ? WebSocketStartOptions.StreamDeckAllowedOrigin
            : WebSocketStartOptions.AllOriginsAllowed);
        bool startSucceeded = await _server.StartAsync(options);

        // On failure no handler is started, and the caller gets no exception, only the log entry.
        if (!startSucceeded)
        {
            _log.LogError("Failed to start websocket server");
            return;
        }

        await _applicationInfoHandler.StartAsync();
        await _pluginInfoHandler.StartAsync();
        await _inputDeviceHandler.StartAsync();
        await _outputDeviceHandler.StartAsync();
        await _mixingTableHandler.StartAsync();
        await _subscriptionHandler.StartAsync();
        await _windowModeHandler.StartAsync();
        await _soundboardHandler.StartAsync();
        await _remoteMixerHandler.StartAsync();
    }

    public async Task StopAsync()
    {
        // Handlers stop in the reverse of their start order, and the server stops only after all
        // of them.
        await _remoteMixerHandler.StopAsync();
        await _soundboardHandler.StopAsync();
        await _windowModeHandler.StopAsync();
        await _subscriptionHandler.StopAsync();
        await _mixingTableHandler.StopAsync();
        await _outputDeviceHandler.StopAsync();
        await _inputDeviceHandler.StopAsync();
        await _pluginInfoHandler.StopAsync();
        await _applicationInfoHandler.StopAsync();
        await _server.StopAsync();
    }

    /// <summary>
    /// True while at least one client connection is open; the remote mixer handler reads it through
    /// the callback given in the constructor.
    /// </summary>
    public bool HasConnectedClients => _server.Connections.Count > 0;

    /// <summary>
    /// Does not stop the handlers; it only removes the disconnect subscription and then disposes
    /// the server and the DTO builder.
    /// </summary>
    public void Dispose()
    {
        _server.ClientDisconnected -= OnClientDisconnected;
        _server.Dispose();
        _dtoBuilder.Dispose();
    }

    private void OnClientDisconnected(object? sender, IWebSocketClientConnection e)
    {
        // Only the last disconnect counts: with two clients, the first disconnect leaves a count
        // of 1 and changes nothing, while the second leaves 0 and marks the plugin as
        // disconnected.
        if (_server.Connections.Count == 0)
        {
            _log.LogInformation("Stream Deck plugin disconnected");
            // The state change is queued onto the dispatcher instead of being made on the thread
            // that raised the event.
            _dispatcher.TryEnqueue(() =>
            {
                _exportToStreamDeckViewModel.SetPluginConnectionState(false);
            });
        }
    }

    private async void OnMixOutputDeviceChanged(object? sender, MixOutputDeviceChangedEventArgs e)
    {
        // The event carries only a device id; if no present hardware output has that id, nothing
        // is sent.
        var output = _deviceList.PresentHardwareOutputDevices.FirstOrDefault(d => d.DeviceId == e.DeviceId);
        if (output is not null)
            await _outputDeviceHandler.SendSingleOutputDeviceChanged(output);
    }

    /// <summary>
    /// Starts the send while holding the lock, so concurrent callers hand notifications to the
    /// server one at a time, but the lock is released without waiting for the send to finish. A
    /// synchronous throw is logged and that notification is dropped, while an asynchronous fault is
    /// logged by ObserveNotificationSendAsync.
    /// </summary>
    private void SendNotification<TNotificationParams>(string method, TNotificationParams? notificationParams)
    {
        lock (_notificationSendLock)
        {
            Task sendTask;
            try
            {
                sendTask = _server.SendNotificationAsync(method, notificationParams);
            }
            catch (Exception exception)
            {
                _log.LogError(exception, "Error sending notification {Method}", method);
                return;
            }

            // The observer catches every exception, so discarding its task leaves no unobserved
            // fault.
            _ = ObserveNotificationSendAsync(method, sendTask);
        }
    }

    private async Task ObserveNotificationSendAsync(string method, Task sendTask)
    {
        try
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // context, which is fine because it only logs.
            await sendTask.ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            _log.LogError(exception, "Error sending notification {Method}", method);
        }
    }
}
