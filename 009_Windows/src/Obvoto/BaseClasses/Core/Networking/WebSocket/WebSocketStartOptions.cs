namespace Obvoto.BaseClasses.Core.Networking.WebSocket;

/// <summary>How a WebSocket server starts: on which loopback ports, and which browser origins may connect.</summary>
/// <param name="MinPort">The first port tried; 0 lets the system pick a free one.</param>
/// <param name="MaxPort">The last port tried when <paramref name="MinPort"/> is not 0.</param>
/// <param name="AllowedOrigin">The only Origin header accepted, or <see cref="AllOriginsAllowed"/>.</param>
public sealed record WebSocketStartOptions(uint MinPort, uint MaxPort, string AllowedOrigin)
{
    /// <summary>The origin the Stream Deck application connects with.</summary>
    public const string StreamDeckAllowedOrigin = "streamdeck://";

    /// <summary>Accepts every origin, and clients that send none.</summary>
    public const string AllOriginsAllowed = "*";

    /// <summary>Listens on a free port chosen by the system.</summary>
    public static WebSocketStartOptions CreateDynamic(string allowedOrigin) => new(0, 0, allowedOrigin);

    /// <summary>Whether a client that sent <paramref name="origin"/> (null when it sent none) may connect.</summary>
    public bool IsOriginAllowed(string? origin)
        => AllowedOrigin == AllOriginsAllowed || string.Equals(origin, AllowedOrigin, StringComparison.OrdinalIgnoreCase);
}
