using Obvoto.WaveLink.Services.WebSocket.Dto.Models;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Either part may be null; the serializer context leaves null members out of written JSON.
/// </summary>
public record SetOutputDeviceRequest(MainOutput? MainOutput, OutputDeviceUpdate? OutputDevice);

/// <param name="OutputDevice">Selected AudioOutput or null if no output selected</param>
public record SetOutputDeviceResponse(MainOutput? MainOutput, OutputDeviceUpdate? OutputDevice)
    : SetOutputDeviceRequest(MainOutput, OutputDevice);
