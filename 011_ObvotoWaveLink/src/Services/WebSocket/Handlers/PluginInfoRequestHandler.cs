/*
 * Connects a Stream Deck plugin's JSON-RPC traffic with the export view model. An incoming
 * "setPluginInfo" request marks the plugin connected, rebuilds the view model's device list on the
 * UI dispatcher, and then replies with a SetPluginInfoResponse. In the other direction, when the
 * view model raises an export request, an analytics event is sent and a "createProfileRequested"
 * notification is pushed through the callback, so SetNotificationCallback must run first.
 */
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.WaveLink.DataTypes.Analytics;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.ViewModels.MixingTable;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.WaveLink.Services.WebSocket.Handlers;

internal sealed class PluginInfoRequestHandler : IRequestHandler
{
    private readonly ExportToStreamDeckViewModel _exportToStreamDeckViewModel;
    /// <summary>
    /// Stays null until SetNotificationCallback is called; while null, export requests send
    /// nothing.
    /// </summary>
    private Action<string, object>? _sendNotification;
    private readonly IDispatcherQueueWrapper _dispatcher;

    public SdDeviceType[] ConnectedDevices { get; private set; } = [];

    public PluginInfoRequestHandler(ExportToStreamDeckViewModel exportToStreamDeckViewModel, IDispatcherQueueWrapper dispatcher)
    {
        _exportToStreamDeckViewModel = exportToStreamDeckViewModel;
        _dispatcher = dispatcher;

        // Subscribe to view model events
        _exportToStreamDeckViewModel.ExportToStreamDeckRequested += OnExportToStreamDeckRequested;
    }

    public void RegisterHandlers(IJsonRpcServer server)
    {
        server.AddRequestHandler<SetPluginInfoRequest>("setPluginInfo", SetPluginInfoHandlerAsync);
    }

    public void SetNotificationCallback(Action<string, object> sendNotification)
    {
        _sendNotification = sendNotification;
    }

    public Task StartAsync()
    {
        return Task.CompletedTask;
    }

    public Task StopAsync()
    {
        return Task.CompletedTask;
    }

    private async Task<JsonRpcResponseDto> SetPluginInfoHandlerAsync(JsonRpcRequest<SetPluginInfoRequest> request)
    {
        // The view model's DeviceTypes and SelectedDeviceType are changed inside the dispatcher
        // callback rather than on the request thread.
        await _dispatcher.EnqueueAsync(() =>
        {
            var requestParams = request.RequestParams;
            _exportToStreamDeckViewModel.SetPluginConnectionState(true);
            if (_exportToStreamDeckViewModel.DeviceTypes.Count > 0)
            {
                _exportToStreamDeckViewModel.DeviceTypes.Clear();
            }
            // Duplicates are removed and devices are sorted by numeric enum value, so reported
            // values [3, 1, 3] become [1, 3].
            foreach (var device in requestParams.ConnectedDevices.Distinct().OrderBy(d => (int)d))
            {
                _exportToStreamDeckViewModel.DeviceTypes.Add(device);
            }

            // Selects the lowest-valued device; an empty report falls back to SdDeviceType.SD.
            _exportToStreamDeckViewModel.SelectedDeviceType = _exportToStreamDeckViewModel.DeviceTypes.Count > 0 ? _exportToStreamDeckViewModel.DeviceTypes[0] : SdDeviceType.SD;
        }, Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);

        return request.CreateReply(new SetPluginInfoResponse());
    }

    private void OnExportToStreamDeckRequested(object? sender, ExportToStreamDeckRequestedArgs e)
    {
        // Track analytics event
        WeakReferenceMessenger.Default.Send(new AnalyticsEvent(AnalyticsEventType.StreamDeckMethodCreateProfileRequest, 1));

        var createProfileCommand = new CreateProfileRequest
        {
            DeviceType = e.SelectedDeviceType,
            Mixes = e.SelectedMixIds
        };

        // The selected device and mix ids from the event args are the notification payload.
        _sendNotification?.Invoke("createProfileRequested", createProfileCommand);
    }
}
