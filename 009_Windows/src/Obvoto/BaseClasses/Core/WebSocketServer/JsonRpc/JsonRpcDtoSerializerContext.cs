using System.Text.Json.Serialization;
using Obvoto.BaseClasses.Core.Networking.WebSocket.JsonRpc;

namespace Obvoto.BaseClasses.Core.WebSocketServer.JsonRpc;

[JsonSourceGenerationOptions(WriteIndented = true,
                             PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
                             DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull)]
[JsonSerializable(typeof(JsonRpcRequestDto))]
[JsonSerializable(typeof(JsonRpcNotificationRequestDto))]
[JsonSerializable(typeof(JsonRpcResponseDto))]
[JsonSerializable(typeof(JsonRpcErrorCodeDto))]
internal partial class JsonRpcDtoSerializerContext : JsonSerializerContext;
