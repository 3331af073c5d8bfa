using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.WinUI.Services;

/// <summary>
/// Provides common helpdesk and links.
/// </summary>
public interface IObvotoLinkService
{
    /// <summary>
    /// Gets a <see cref="Uri"/> for a known URL by <paramref name="helpLinkName"/>.
    /// </summary>
    Uri GetUri(string helpLinkName);

    /// <summary>
    /// Launches a known URL by <paramref name="helpLinkName"/>. Only URLs of the <see cref="Uri.UriSchemeHttps"/>
    /// and <see cref="Uri.UriSchemeMailto"/> schemes are opened; anything else is ignored.
    /// </summary>
    Task LaunchAsync(string helpLinkName);

    /// <summary>
    /// Gets the number of <see cref="LaunchAsync(string)"/> invocations per help link name since the last
    /// call to <see cref="ResetLinkClickCounts"/>. Only increments for help links internal to the plugin;
    /// the plugin must maintain this counter itself.
    /// </summary>
    IReadOnlyDictionary<string, int> LinkClickCounts { get; }

    /// <summary>
    /// Clears <see cref="LinkClickCounts"/>.
    /// </summary>
    void ResetLinkClickCounts();
}
