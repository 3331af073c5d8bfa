using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Networking.WebSocket;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Services.Tracking;
using Obvoto.Studio.Services.WebSocket.Dto;
using Obvoto.Studio.Services.WebSocket.Handlers;
using AppSettings = Obvoto.Studio.Configuration.Settings;

namespace Obvoto.Studio.Services.WebSocket;

/// <summary>
/// The JSON-RPC server on loopback through which plug-in clients (Stream Deck) reach Studio's
/// devices: the application info, and every device control surface the providers register.
/// Controls used from a client are counted as Stream Deck control actions.
/// </summary>
internal sealed class WebSocketService : IDisposable
{
    /// <summary>
    /// The revision of the device protocol that clients can rely on.
    /// </summary>
    private const int InterfaceRevision = 1;

    private readonly IJsonRpcServer _server;
    private readonly ISettingsService _settings;
    private readonly IApplicationConfiguration _appConfig;
    private readonly ILogger<WebSocketService> _log;
    private readonly DevicesRequestHandler _devicesHandler;
    private readonly StreamDeckConnectionTracker _streamDeckConnectionTracker;
    private readonly Lock _notificationSendLock = new();

    public WebSocketService(
        IJsonRpcServer server,
        ISettingsService settings,
        IApplicationConfiguration appConfig,
        IEnumerable<IDeviceControlSurfaceProvider> providers,
        IControlActionCounter controlActionCounter,
        IEventTrackerService eventTracker,
        IYearlyStatisticsRecorder yearlyStatistics,
        ILogger<WebSocketService> log)
    {
        _server = server;
        _settings = settings;
        _appConfig = appConfig;
        _log = log;

        // Lets the server serialize the DTOs of the handlers registered below.
        _server.AddJsonSerializerContexts(DtoSerializerContext.Default);

        // Every control used through this server counts as a Stream Deck action, whatever the
        // client.
        _devicesHandler = new DevicesRequestHandler(
            providers,
            log,
            (deviceClass, kind, actionId) => controlActionCounter.Count(ControlSource.StreamDeck, deviceClass, kind, actionId));
        // Device notifications go out through SendNotification.
        _devicesHandler.SetNotificationCallback(SendNotification);
        _devicesHandler.RegisterHandlers(_server);
        _server.AddRequestHandler("getApplicationInfo", GetApplicationInfoHandlerAsync);

        _streamDeckConnectionTracker = new StreamDeckConnectionTracker(server, eventTracker, yearlyStatistics);
    }

    /// <summary>
    /// True while at least one client is connected.
    /// </summary>
    public bool HasConnectedClients => _server.Connections.Count > 0;

    /// <summary>
    /// Opens the server on a free loopback port, for Stream Deck only unless the origin limit is
    /// turned off, then starts the handlers.
    /// </summary>
    public async Task StartAsync()
    {
        // When true, only the Stream Deck origin may connect.
        bool onlyStreamDeckCanConnect = _settings.Get(AppSettings.LimitWebSocketOrigin);
        var options = WebSocketStartOptions.CreateDynamic(onlyStreamDeckCanConnect
            ? WebSocketStartOptions.StreamDeckAllowedOrigin
            : WebSocketStartOptions.AllOriginsAllowed);

        // When the server does not start, the tracker and the devices handler stay stopped.
        if (!await _server.StartAsync(options))
        {
            _log.LogError("Failed to start websocket server");
            return;
        }

        _streamDeckConnectionTracker.Start(onlyStreamDeckCanConnect);
        await _devicesHandler.StartAsync();
        _log.LogInformation("Websocket server listening on port {Port}", _server.ListeningPort);
    }

    public async Task StopAsync()
    {
        // Stops in the reverse order of StartAsync.
        await _devicesHandler.StopAsync();
        _streamDeckConnectionTracker.Stop();
        await _server.StopAsync();
    }

    public void Dispose()
    {
        _devicesHandler.Dispose();
        _server.Dispose();
    }

    /// <summary>
    /// Version is the full exe version. Build repeats only its revision part.
    /// </summary>
    private Task<JsonRpcResponseDto> GetApplicationInfoHandlerAsync(JsonRpcRequest request) =>
        request.CreateReply(new GetApplicationInfoResponse
        {
            AppID = _appConfig.ProductAppName,
            OperatingSystem = "windows",
            Name = _appConfig.ProductName,
            Version = _appConfig.ExeVersion.ToString(),
            Build = _appConfig.ExeVersion.Revision,
            InterfaceRevision = InterfaceRevision,
        }).AsTask();

    /// <summary>
    /// Notifications go out one at a time; a failed send is logged and dropped.
    /// </summary>
    private void SendNotification(string method, object notificationParams)
    {
        // The lock covers only starting a send, so sends begin in call order. The await happens
        // outside it, so a slow send does not hold up later notifications.
        using (_notificationSendLock.EnterScope())
        {
            Task sendTask;
            try
            {
                // A synchronous throw is caught here. A faulted task is logged by the observer
                // below.
                sendTask = _server.SendNotificationAsync(method, notificationParams);
            }
            catch (Exception exception)
            {
                _log.LogError(exception, "Error sending notification {Method}", method);
                return;
            }

            // Not awaited, so the devices handler is not blocked. The observer logs a failure
            // instead of leaving it unobserved.
            _ = ObserveNotificationSendAsync(method, sendTask);
        }
    }

    private async Task ObserveNotificationSendAsync(string method, Task sendTask)
    {
        try
        {
            await sendTask.ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            _log.LogError(exception, "Error sending notification {Method}", method);
        }
    }
}
