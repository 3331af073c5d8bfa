/*
 * Turns user text into a channel name or YouTube identifier, accepting either a bare value or a
 * pasted link. TryParseLink decides whether the text is a link; the host must then match the
 * platform. Path segments pick the candidate value, and a per-platform regex gives the final
 * accept or reject, with null meaning no usable identifier. Twitch and Kick share ParseChannelName
 * and return lowercased names. YouTube returns a typed query saying whether the value is a video
 * id, channel id or handle.
 */
namespace Obvoto.Prompter.Models.Chat;

using System.Text.RegularExpressions;
using System.Web;

/// <summary>A YouTube channel identifier parsed from a typed value or a chat URL.</summary>
internal sealed record YouTubeChannelQuery(YouTubeChannelQueryKind Kind, string Value);

/// <summary>Extracts channel identifiers from typed values or pasted chat URLs.</summary>
internal static partial class ChatChannelQuery
{
    /// <summary>
    /// Twitch logins allow 1 to 25 letters, digits or underscores; Kick's pattern below also allows
    /// hyphens.
    /// </summary>
    [GeneratedRegex(@"^[A-Za-z0-9_]{1,25}$")]
    private static partial Regex TwitchLoginPattern { get; }

    [GeneratedRegex(@"^[A-Za-z0-9_-]{1,25}$")]
    private static partial Regex KickSlugPattern { get; }

    [GeneratedRegex(@"^[A-Za-z0-9_.-]{3,30}$")]
    private static partial Regex YouTubeHandlePattern { get; }

    /// <summary>
    /// A channel id is "UC" followed by exactly 22 characters, 24 in total.
    /// </summary>
    [GeneratedRegex(@"^UC[A-Za-z0-9_-]{22}$")]
    private static partial Regex YouTubeChannelIdPattern { get; }

    [GeneratedRegex(@"^[A-Za-z0-9_-]{11}$")]
    private static partial Regex YouTubeVideoIdPattern { get; }

    /// <summary>Returns the Twitch login from a chat URL or a login itself, or <see langword="null"/> when there is none.</summary>
    public static string? ParseTwitch(string input)
    {
        return ParseChannelName(input, "twitch.tv", TwitchLoginPattern)?.ToLowerInvariant();
    }

    /// <summary>Returns the Kick channel slug from a chat URL or a slug itself, or <see langword="null"/> when there is none.</summary>
    public static string? ParseKick(string input)
    {
        return ParseChannelName(input, "kick.com", KickSlugPattern)?.ToLowerInvariant();
    }

    /// <summary>
    /// Returns the YouTube channel identifier from a watch/live/shorts URL, a channel URL
    /// (<c>/@handle</c> or <c>/channel/</c><c>UC…</c>) or a bare handle/channel-id/video-id,
    /// or <see langword="null"/> when there is none.
    /// </summary>
    public static YouTubeChannelQuery? ParseYouTube(string input)
    {
        var text = input.Trim();
        if (text.Length == 0)
        {
            return null;
        }

        // "youtube.com/@name" has a slash and a dot, so it is treated as a link; "@name" alone is
        // not.
        if (TryParseLink(text, out var uri))
        {
            if (!IsHost(uri, "youtube.com") && !IsHost(uri, "youtu.be"))
            {
                return null;
            }

            var segments = uri.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            // On youtu.be the first path segment is the video id, e.g. "youtu.be/abcdefghijk"
            // gives VideoId "abcdefghijk".
            if (IsHost(uri, "youtu.be"))
            {
                return segments.Length == 0 ? null : VideoQuery(segments[0]);
            }

            if (segments.Length == 0)
            {
                return null;
            }

            // "watch" takes the id from the v query parameter. "live", "shorts" and "embed" need a
            // second segment, so "/live" alone falls through to null. An "@" segment is unescaped
            // before the handle check.
            return segments[0] switch
            {
                "watch" => VideoQuery(HttpUtility.ParseQueryString(uri.Query)["v"]),
                "live" or "shorts" or "embed" when segments.Length > 1 => VideoQuery(segments[1]),
                "channel" when segments.Length > 1 => ChannelIdQuery(segments[1]),
                var segment when segment.StartsWith('@') => HandleQuery(Uri.UnescapeDataString(segment[1..])),
                _ => null
            };
        }

        // Checked before the handle fallback because a 24-character channel id would also satisfy
        // the handle pattern. Any other bare text, including an 11-character video id, is tried
        // only as a handle.
        if (YouTubeChannelIdPattern.IsMatch(text))
        {
            return new YouTubeChannelQuery(YouTubeChannelQueryKind.ChannelId, text);
        }

        return HandleQuery(text.TrimStart('@'));
    }

    private static YouTubeChannelQuery? VideoQuery(string? value)
    {
        if (value is null || !YouTubeVideoIdPattern.IsMatch(value))
        {
            return null;
        }

        return new YouTubeChannelQuery(YouTubeChannelQueryKind.VideoId, value);
    }

    private static YouTubeChannelQuery? ChannelIdQuery(string value) =>
        YouTubeChannelIdPattern.IsMatch(value) ? new YouTubeChannelQuery(YouTubeChannelQueryKind.ChannelId, value) : null;

    private static YouTubeChannelQuery? HandleQuery(string value) =>
        YouTubeHandlePattern.IsMatch(value) ? new YouTubeChannelQuery(YouTubeChannelQueryKind.Handle, value) : null;

    private static string? ParseChannelName(string input, string host, Regex pattern)
    {
        var text = input.Trim();
        if (text.Length == 0)
        {
            return null;
        }

        if (TryParseLink(text, out var uri))
        {
            if (!IsHost(uri, host))
            {
                return null;
            }

            var segments = uri.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            // For "twitch.tv/popout/name/chat" the segments are popout, name and chat, so index 1
            // selects "name". A single "popout" segment stays at index 0.
            var index = segments.Length > 1 && segments[0] == "popout" ? 1 : 0;
            text = segments.Length > index ? segments[index] : string.Empty;
        }

        // Applies to bare input and link segments alike, so "@Name" and "kick.com/@Name" both
        // check "Name".
        text = text.TrimStart('@');
        return pattern.IsMatch(text) ? text : null;
    }

    private static bool TryParseLink(string text, out Uri uri)
    {
        // Text containing "://" is parsed as given. Otherwise a scheme is added only when the text
        // has both a slash and a dot: "twitch.tv/name" becomes a link, but "twitch.tv" stays bare
        // text and then fails the name pattern because of the dot.
        var withScheme = text.Contains("://", StringComparison.Ordinal)
            ? text
            : text.Contains('/') && text.Contains('.') ? "https://" + text : null;
        // Only http and https count as links. Other schemes return false, and the caller then
        // checks the whole string as a bare value.
        if (withScheme is not null && Uri.TryCreate(withScheme, UriKind.Absolute, out var parsed)
            && parsed.Scheme is "http" or "https")
        {
            uri = parsed;
            return true;
        }

        uri = null!;
        return false;
    }

    private static bool IsHost(Uri uri, string host) =>
        uri.Host.Equals(host, StringComparison.OrdinalIgnoreCase)
        || uri.Host.EndsWith("." + host, StringComparison.OrdinalIgnoreCase);
}
