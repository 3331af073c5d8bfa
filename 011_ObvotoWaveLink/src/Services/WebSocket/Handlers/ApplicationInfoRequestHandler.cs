/*
 * Answers the "getApplicationInfo" JSON-RPC request with product identifiers and version data read
 * from the application configuration; it keeps no running state, so its start, stop and
 * notification hooks do nothing.
 */
using System;
using System.Threading.Tasks;

using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;
using Obvoto.BaseClasses.WinUI;
using Obvoto.WaveLink.Services.WebSocket.Dto;

namespace Obvoto.WaveLink.Services.WebSocket.Handlers;

sealed class ApplicationInfoRequestHandler : IRequestHandler
{
    private readonly IApplicationConfiguration _appConfig;

    public ApplicationInfoRequestHandler(IApplicationConfiguration appConfig)
    {
        _appConfig = appConfig;
    }

    public void RegisterHandlers(IJsonRpcServer server)
    {
        server.AddRequestHandler("getApplicationInfo", GetApplicationInfoHandlerAsync);
    }

    public void SetNotificationCallback(Action<string, object?> sendNotification)
    {
    }

    public Task StartAsync()
    {
        return Task.CompletedTask;
    }

    public Task StopAsync()
    {
        return Task.CompletedTask;
    }

    private Task<JsonRpcResponseDto?> GetApplicationInfoHandlerAsync(JsonRpcRequest request)
    {
        // Version carries the whole executable version as text while Build repeats only its
        // revision component; the operating system name and interface revision are fixed values,
        // not read from configuration.
        return request.CreateReply(new GetApplicationInfoResponse
        {
            AppID = _appConfig.ProductAppName,
            OperatingSystem = "windows",
            Name = _appConfig.ProductName,
            Version = _appConfig.ExeVersion.ToString(),
            Build = _appConfig.ExeVersion.Revision,
            InterfaceRevision = 3
        }).AsTask();
    }
}
