using Obvoto.BaseClasses.WinUI.Localization;
using Windows.System;

namespace Obvoto.BaseClasses.WinUI.Services;

/// <summary>
/// The application's help links: each link name is a string resource whose value is the link. Only https and
/// mailto links are opened.
/// </summary>
public sealed class ObvotoLinkService(ILocalizationManager localization) : IObvotoLinkService
{
    private readonly Lock _lock = new();
    private readonly Dictionary<string, int> _clickCounts = [];

    public Uri GetUri(string helpLinkName) => new(localization.Get(helpLinkName), UriKind.RelativeOrAbsolute);

    public async Task LaunchAsync(string helpLinkName)
    {
        var uri = GetUri(helpLinkName);
        if (!uri.IsAbsoluteUri || (uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeMailto))
        {
            return;
        }
        lock (_lock)
        {
            _clickCounts[helpLinkName] = _clickCounts.GetValueOrDefault(helpLinkName) + 1;
        }
        await Launcher.LaunchUriAsync(uri);
    }

    public IReadOnlyDictionary<string, int> LinkClickCounts
    {
        get
        {
            lock (_lock)
            {
                return new Dictionary<string, int>(_clickCounts);
            }
        }
    }

    public void ResetLinkClickCounts()
    {
        lock (_lock)
        {
            _clickCounts.Clear();
        }
    }
}
