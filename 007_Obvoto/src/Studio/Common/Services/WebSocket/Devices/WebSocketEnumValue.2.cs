using System.Text.Json.Serialization;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// One value of an enum like property, e.g. BalancedPerformance with a 'display name' of "Balanced Performance".
/// </summary>
/// <param name="Value"> The numeric value, see <see cref="WebSocketValueInfo"/> </param>
/// <param name="DisplayName"> The value in human readable. </param>
public sealed record WebSocketEnumValue(int Value, string DisplayName);
