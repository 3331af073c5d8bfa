namespace Obvoto.WaveLink.Helpers;

/// <summary>
/// How a deep link's source address is named to the user.
/// </summary>
internal static class DeepLinkSources
{
    /// <summary>
    /// The host of the address, prefixed with its scheme when that is plain HTTP (an allowed host
    /// is refused over HTTP, so the message has to say so); the whole address when it has no host.
    /// </summary>
    public static string DescribeHost(Uri source)
        => source.Host.Length == 0 ? source.ToString()
            : source.Scheme == Uri.UriSchemeHttp ? $"http://{source.Host}" : source.Host;
}
