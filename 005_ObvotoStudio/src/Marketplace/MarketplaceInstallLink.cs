using System.Diagnostics.CodeAnalysis;

namespace Obvoto.Studio.Marketplace;

/// <summary>
/// The deep link the marketplace emits for a client install — <c>obvoto-&lt;app&gt;://virtual/install/&lt;variantId&gt;</c>.
/// </summary>
internal static class MarketplaceInstallLink
{
    private const string VirtualType = "virtual";
    private const string InstallAction = "install";

    /// <summary>
    /// Extracts the variant id from a deep link, or returns false when the link is not a
    /// client install. The variant id is validated as a GUID and re-emitted in canonical
    /// dashed-lowercase form.
    /// </summary>
    public static bool TryGetVariantId(Uri link, [NotNullWhen(true)] out string? variantId)
    {
        variantId = null;

        // A relative link has no host, and reading it would throw, so it is rejected before Host
        // is used.
        if (!link.IsAbsoluteUri || !Is(link.Host, VirtualType))
        {
            return false;
        }

        string[] segments = link.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
        // Exactly two non-empty path segments are required, so a trailing slash is accepted, but
        // an extra segment makes the link fail.
        if (segments is [string action, string value] && Is(action, InstallAction))
        {
            // Unescaping allows a percent-encoded id. A GUID then still has to parse strictly.
            return TryNormalize(Uri.UnescapeDataString(value), out variantId);
        }

        return false;
    }

    /// <summary>
    /// Extracts the variant id a marketplace install file holds. The file must hold nothing
    /// but the variant id, apart from surrounding whitespace and a byte order mark.
    /// </summary>
    public static bool TryParseFileContent(string content, [NotNullWhen(true)] out string? variantId)
    {
        // The first Trim leaves a leading byte order mark that sits before whitespace. The second
        // Trim clears whitespace that followed the mark.
        return TryNormalize(content.Trim().TrimStart('\uFEFF').Trim(), out variantId);
    }

    private static bool Is(string value, string expected) =>
        string.Equals(value, expected, StringComparison.OrdinalIgnoreCase);

    private static bool TryNormalize(string value, [NotNullWhen(true)] out string? variantId)
    {
        // Only the dashed 36-character form parses. Braces, parentheses or undashed hex are
        // rejected. Re-emitting it gives lowercase, so stored ids compare equal whatever the input
        // case.
        variantId = Guid.TryParseExact(value, "D", out Guid guid)
            ? guid.ToString("D")
            : null;

        return variantId is not null;
    }
}
