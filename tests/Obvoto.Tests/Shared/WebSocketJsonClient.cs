using System.Net.WebSockets;
using System.Text;
using System.Text.Json;

namespace Obvoto.Tests.Shared;

/// <summary>A test's WebSocket client talking JSON-RPC: sends a text message and reads whole messages as JSON.</summary>
internal static class WebSocketJsonClient
{
    /// <summary>Sends <paramref name="message"/> and returns the next message the server sends.</summary>
    public static async Task<JsonElement> SendJsonAsync(this ClientWebSocket client, string message)
    {
        await client.SendAsync(Encoding.UTF8.GetBytes(message), WebSocketMessageType.Text, true, CancellationToken.None);
        return await client.ReceiveJsonAsync();
    }

    /// <summary>Reads the next whole message, giving up after 10 seconds.</summary>
    public static async Task<JsonElement> ReceiveJsonAsync(this ClientWebSocket client)
    {
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10));
        var text = new MemoryStream();
        var buffer = new byte[4096];
        WebSocketReceiveResult result;
        do
        {
            result = await client.ReceiveAsync(buffer, timeout.Token);
            text.Write(buffer, 0, result.Count);
        }
        while (!result.EndOfMessage);
        return JsonDocument.Parse(text.ToArray()).RootElement;
    }
}
