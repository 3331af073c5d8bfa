/*
 * Answers window-mode requests over JSON-RPC and pushes window-mode changes back out.
 * RegisterHandlers adds getWindowMode and setWindowMode to the server. StartAsync subscribes to
 * the navigation service's DesiredStateChanged, so each later change becomes a windowModeChanged
 * notification through the callback given to SetNotificationCallback, and StopAsync removes that
 * subscription. Reads and notifications both turn the desired navigation state into one of three
 * mode strings, the same strings setWindowMode accepts. setWindowMode checks the string and then
 * applies the mode through the dispatcher.
 */
using System;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.Services.WebSocket.Dto;

namespace Obvoto.WaveLink.Services.WebSocket.Handlers;

/// <summary>
/// Handles getWindowMode and setWindowMode requests from Wave Link Control.
/// </summary>
internal sealed class WindowModeRequestHandler : IRequestHandler
{
    private readonly IWindowNavigationService _navigationService;
    private readonly IDispatcherQueueWrapper _dispatcher;
    /// <summary>
    /// Stays null until SetNotificationCallback runs, and until then changes are not sent.
    /// </summary>
    private Action<string, object>? _sendNotification;

    public WindowModeRequestHandler(
        IWindowNavigationService navigationService,
        IDispatcherQueueWrapper dispatcher)
    {
        _navigationService = navigationService;
        _dispatcher = dispatcher;
    }

    public void RegisterHandlers(IJsonRpcServer server)
    {
        server.AddRequestHandler("getWindowMode", GetWindowModeHandlerAsync);
        server.AddRequestHandler<SetWindowModeRequest>("setWindowMode", SetWindowModeHandlerAsync);
    }

    public void SetNotificationCallback(Action<string, object> sendNotification)
    {
        _sendNotification = sendNotification;
    }

    public Task StartAsync()
    {
        // Each call adds one subscription, so StartAsync and StopAsync calls should be paired.
        _navigationService.DesiredStateChanged += OnDesiredStateChanged;
        return Task.CompletedTask;
    }

    public Task StopAsync()
    {
        _navigationService.DesiredStateChanged -= OnDesiredStateChanged;
        return Task.CompletedTask;
    }

    private Task<JsonRpcResponseDto> GetWindowModeHandlerAsync(JsonRpcRequest request)
    {
        WindowModeConfig windowModeConfig = new()
        {
            WindowMode = GetCurrentWindowMode(),
        };
        // The result is known at once, so the reply is wrapped as a task instead of being awaited.
        return request.CreateReply(windowModeConfig).AsTask();
    }

    private async Task<JsonRpcResponseDto> SetWindowModeHandlerAsync(JsonRpcRequest<SetWindowModeRequest> request)
    {
        string requestedMode = request.RequestParams.WindowMode;

        // The comparison is exact and case-sensitive, so "Compacted" or "" gets an InvalidParams
        // error whose data names the rejected value.
        if (requestedMode != "compacted" && requestedMode != "fullSized" && requestedMode != "horizontalCompact")
        {
            return request.CreateErrorReply(new JsonRpcErrorCodeDto
            {
                Code = JsonRpcErrorCodeDto.InvalidParams.Code,
                Message = JsonRpcErrorCodeDto.InvalidParams.Message,
                Data = $"Invalid window mode: {requestedMode}"
            });
        }

        // WinUI UI thread required for window operations
        await _dispatcher.EnqueueAsync(() => ApplyWindowModeAsync(requestedMode));

        // A successful set replies with an empty object once the dispatcher enqueue has been
        // awaited.
        return request.CreateReply(new object());
    }

    private string GetCurrentWindowMode()
    {
        // Main and any other state report as "fullSized".
        return _navigationService.DesiredState switch
        {
            AppNavigationState.CompactView => "compacted",
            AppNavigationState.HorizontalCompactView => "horizontalCompact",
            _ => "fullSized"
        };
    }

    private Task ApplyWindowModeAsync(string mode)
    {
        if (mode == "compacted")
        {
            _navigationService.OpenOrFocusCompactView();
        }
        else if (mode == "horizontalCompact")
        {
            _navigationService.OpenOrFocusHorizontalCompactView();
        }
        else
        {
            // Only "fullSized" can reach this branch, because the caller checks the mode string
            // first.
            _navigationService.SetDesiredState(AppNavigationState.Main, null);
        }

        return Task.CompletedTask;
    }

    private void OnDesiredStateChanged(object? sender, EventArgs e)
    {
        // Changes made before the app is fully loaded send nothing.
        if (!_navigationService.DesiredState.IsAppFullyLoaded())
        {
            return;
        }

        WindowModeConfig windowModeConfig = new()
        {
            WindowMode = GetCurrentWindowMode()
        };
        // With no callback set, the change is dropped without an error.
        _sendNotification?.Invoke("windowModeChanged", windowModeConfig);
    }
}
