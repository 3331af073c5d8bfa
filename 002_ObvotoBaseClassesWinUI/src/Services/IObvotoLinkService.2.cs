namespace Obvoto.BaseClasses.WinUI.Services;

public interface IObvotoLinkService
{
    /// <summary>Resolves the URI for a help link via <c>Resources.resw</c>.</summary>
    Uri GetUri(string helpLinkName);

    /// <summary>Launches the resolved URI in the user's default browser and records the click.</summary>
    Task LaunchAsync(string helpLinkName);

    /// <summary>
    /// Per-link invocation counts since app start (or since the last
    /// <see cref="ResetLinkClickCounts"/>). Snapshot — mutating the dictionary has no effect on the service.
    /// </summary>
    IReadOnlyDictionary<string, int> LinkClickCounts { get; }

    /// <summary>
    /// Sets every count to zero. Snapshots taken earlier from LinkClickCounts keep their old
    /// values.
    /// </summary>
    void ResetLinkClickCounts();
}
