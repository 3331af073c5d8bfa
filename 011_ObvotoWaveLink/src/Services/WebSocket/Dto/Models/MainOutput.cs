/*
 * Immutable record pairing a main output's identifier with its name.
 */
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto.Models;

public record MainOutput(string Id, string Name);
