/*
 * Defines the application-info response, with a factory for an API version mismatch error, plus
 * the plugin-info request listing connected device types and its empty response.
 */
using Obvoto.WaveLink.Services.Api.Version;
using Obvoto.WaveLink.Services.WebSocket.Dto.Converters;
using Obvoto.WaveLink.Services.WebSocket.Dto.Models;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

public record GetApplicationInfoResponse(Application Application, uint? CompatibleApiVersion, bool? CompatibleVersion)
{
    /// <summary>
    /// The mismatch message naming both API version constants goes in as the Application argument,
    /// with compatible API version 0 and compatibility false.
    /// </summary>
    public static GetApplicationInfoResponse CreateError()
        => new($"Mismatch in API Version {ApiVersion.ApiVersionLatest} and plugin API version {ApiVersion.PluginApiVersionLatest}", 0, false);
}

public record SetPluginInfoRequest()
{
    /// <summary>
    /// Array of devices connected to the computer
    /// </summary>
    public required SdDeviceType[] ConnectedDevices { get; set; }
};

public record SetPluginInfoResponse();
