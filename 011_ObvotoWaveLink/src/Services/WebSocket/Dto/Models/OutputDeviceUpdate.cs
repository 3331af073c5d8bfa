/*
 * Immutable record carrying one output device identifier, which may be null.
 */
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto.Models;

public record OutputDeviceUpdate(string? Id);
