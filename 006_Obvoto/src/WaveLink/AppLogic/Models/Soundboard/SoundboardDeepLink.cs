using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Web;

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>What a <c>wavelink://sound/load</c> link asks the soundboard to add.</summary>
public sealed record SoundboardDeepLinkRequest(
    string Name,
    Uri SoundUri,
    Uri? ImageUri,
    IReadOnlyDictionary<string, string> Utm);

/// <summary>Why a soundboard link was refused, and — when it was about the address — which one, so the refusal can say so.</summary>
public sealed record SoundboardDeepLinkError(string Message, string? RefusedSource = null);

/// <summary>
/// Reads soundboard deep links — the <c>wavelink://sound/load</c> URLs a sound site's
/// "Download in WaveLink" button opens — into the request Wave Link is asked to act on.
/// This is the trust boundary, so it is strict: where a sound card comes from is just whoever
/// sent the link, and none of that can be trusted.
/// </summary>
public static class SoundboardDeepLink
{
    /// <summary>
    /// Scheme and host compare ignoring case in IsSoundboardLink; the path is compared to
    /// LoadAction with slashes trimmed, so "/load/" is accepted too.
    /// </summary>
    private const string Scheme = "wavelink";
    private const string Host = "sound";
    private const string LoadAction = "load";

    /// <summary>The longest instant name a link may carry; a sound's "Name" query caps at 100, but turning the file's name into one does not.</summary>
    public const int MaxNameLength = 100;

    /// <summary>The instant sites a link may name by default.</summary>
    public static IReadOnlyList<string> DefaultAllowedHosts { get; } = ["myinstants.com"];

    /// <summary>True when <paramref name="link"/> is a soundboard link at all.</summary>
    public static bool IsSoundboardLink(Uri link) =>
        link.IsAbsoluteUri
        && string.Equals(link.Scheme, Scheme, StringComparison.OrdinalIgnoreCase)
        && string.Equals(link.Host, Host, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// An address is allowed when it is HTTPS and its host is one of the allowed hosts or a
    /// subdomain of one. Plain HTTP is refused even against an allowed host, and a host that is not
    /// exactly an allowed host is never matched by suffix alone — <c>myinstants.com</c> covers its
    /// <c>media.</c> and <c>cdn.</c> subdomains, but <c>myinstants.com.evil.example</c> covers nothing.
    /// An entry that is not a registered domain name at all — a bare word, no dot — is skipped outright,
    /// so a stray entry can never widen the allowlist past its one full stop.
    /// </summary>
    public static bool IsAllowedSource(Uri source, IEnumerable<string> allowedHosts) =>
        source.IsAbsoluteUri
        && source.Scheme == Uri.UriSchemeHttps
        && allowedHosts.Where(IsUsableHost).Any(host =>
            source.Host.Equals(host, StringComparison.OrdinalIgnoreCase)
            || source.Host.EndsWith("." + host, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// An allowlist entry must look like a domain name: no scheme, no path, no port, and a full stop
    /// in it — so a stray entry can never make the soundboard download from something a WaveLink user
    /// never chose.
    /// </summary>
    public static bool IsUsableHost(string host) =>
        !string.IsNullOrEmpty(host) && host.Contains('.') && Uri.CheckHostName(host) == UriHostNameType.Dns;

    /// <summary>The audio file's name, as the address ends: its last path segment, decoded and without its slash.</summary>
    public static string FileNameOf(Uri source) =>
        Uri.UnescapeDataString(source.Segments.LastOrDefault() ?? string.Empty).Trim('/');

    /// <summary>
    /// Reads <paramref name="link"/> into a request, or says why it was refused. <paramref name="isAllowedSource"/>
    /// is asked about both the sound and the image — and only about those: the page the link came from is not
    /// trusted, shown, or fetched.
    /// </summary>
    public static bool TryParse(
        Uri link,
        Func<Uri, bool> isAllowedSource,
        [NotNullWhen(true)] out SoundboardDeepLinkRequest? request,
        [NotNullWhen(false)] out SoundboardDeepLinkError? error)
    {
        request = null;
        // The error out parameter is set on every return path, as NotNullWhen(false) requires.
        if (!IsSoundboardLink(link) || !string.Equals(link.AbsolutePath.Trim('/'), LoadAction, StringComparison.OrdinalIgnoreCase))
        {
            error = new SoundboardDeepLinkError("not a wavelink://sound/load link");
            return false;
        }

        // ParseQueryString decodes the values, so the url parameter arrives decoded and is parsed
        // once by Uri.TryCreate.
        var query = HttpUtility.ParseQueryString(link.Query);
        if (!Uri.TryCreate(query["url"], UriKind.Absolute, out var soundUri))
        {
            error = new SoundboardDeepLinkError("the url parameter is missing or not an absolute address");
            return false;
        }

        // The caller's check decides; the sound is refused before its file name is looked at, so a
        // refused host never gets an extension message.
        if (!isAllowedSource(soundUri))
        {
            error = new SoundboardDeepLinkError($"{soundUri} is not an allowed HTTPS address", RefusedSourceName(soundUri));
            return false;
        }

        // The file name comes from the sound address, not the name parameter, so the extension
        // check follows what is downloaded.
        var fileName = FileNameOf(soundUri);
        if (!SoundImportRules.IsSupportedExtension(fileName))
        {
            error = new SoundboardDeepLinkError($"'{fileName}' is not a supported audio file");
            return false;
        }

        // A bad image address costs the sound its picture, not the sound itself.
        Uri? imageUri = Uri.TryCreate(query["img"], UriKind.Absolute, out var image) && isAllowedSource(image)
            ? image
            : null;

        // Name falls back to the file name without its extension, e.g. "pop.mp3" gives "pop"; the
        // extension check above ensures there is one to cut.
        var name = CleanName(query["name"]);
        if (name.Length == 0)
        {
            // This fallback is not passed through CleanName, so it is not held to MaxNameLength.
            name = fileName[..^Path.GetExtension(fileName).Length];
        }

        // Campaign attribution, echoed verbatim for the site's own analytics.
        var utm = query.AllKeys
            .Where(key => key is not null && (key.Equals("utm", StringComparison.OrdinalIgnoreCase) || key.StartsWith("utm_", StringComparison.OrdinalIgnoreCase)))
            .ToDictionary(key => key!, key => query[key] ?? string.Empty, StringComparer.OrdinalIgnoreCase);

        request = new SoundboardDeepLinkRequest(name, soundUri, imageUri, utm);
        error = null;
        return true;
    }

    /// <summary>The host of a refused address, for a message to show — prefixed with its scheme only when that is plain HTTP.</summary>
    private static string? RefusedSourceName(Uri source) =>
        source.Host.Length > 0
            ? source.Scheme == Uri.UriSchemeHttp ? $"http://{source.Host}" : source.Host
            : null;

    /// <summary>Trims a user-provided name and keeps it within <see cref="MaxNameLength"/>, without splitting a surrogate pair.</summary>
    private static string CleanName(string? raw)
    {
        if (string.IsNullOrWhiteSpace(raw))
        {
            return string.Empty;
        }

        // Control characters go before trimming, so a name of only those becomes empty and takes
        // the file-name fallback.
        var trimmed = new string(raw.Where(c => !char.IsControl(c)).ToArray()).Trim();
        if (trimmed.Length <= MaxNameLength)
        {
            return trimmed;
        }

        // If the last kept character is a high surrogate, the cut moves back one so the pair stays
        // whole, leaving 99 characters.
        var cut = char.IsHighSurrogate(trimmed[MaxNameLength - 1]) ? MaxNameLength - 1 : MaxNameLength;
        return trimmed[..cut].TrimEnd();
    }
}
