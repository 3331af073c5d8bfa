using System.Text.Json.Serialization;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.AppCatalog;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.BaseClasses.Core.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
/// Provided list of hosts from where the soundboard deep link is allowed to contain a song source.
/// If it is allowed the source will be used without further user confirmation.
/// </summary>
internal sealed record SoundboardAllowedHosts
{
    /// <summary>
    /// The allowed hosts.
    /// </summary>
    [JsonPropertyName("hosts")]
    public required IReadOnlyList<string> Hosts { get; init; }
}

/// <summary>
/// JSON serializer context for the list of allowed soundboard hosts.
/// </summary>
[JsonSerializable(typeof(SoundboardAllowedHosts))]
[JsonSourceGenerationOptions(
    RespectNullableAnnotations = true,
    PropertyNameCaseInsensitive = true
)]
internal partial class SoundboardAllowedHostsContext : JsonSerializerContext
{
}

/// <summary>
/// Provides the list of hosts from where the soundboard deep link is allowed to contain a song source.
/// </summary>
internal sealed class SoundboardAllowedHostsProvider(
    ISettingsService settings,
    HttpClient httpClient,
    TimeProvider timeProvider,
    ILogger<SoundboardAllowedHostsProvider> log) :
    PeriodicDataProvider<SoundboardAllowedHosts>(AllowedHostsUri, SoundboardAllowedHostsContext.Default, httpClient, timeProvider, log), ISoundboardAllowedHostsProvider
{
    private static readonly Uri AllowedHostsUri =
        new("https://updates.example/windows/soundboard_allowed_hosts.json");
    /// <summary>
    /// Bounds how long a deep link waits before being checked against the older list.
    /// </summary>
    private static readonly TimeSpan FirstDownloadWait = TimeSpan.FromSeconds(5);

    private readonly TimeProvider _timeProvider = timeProvider;
    private readonly ILogger _log = log;

    /// <inheritdoc/>
    public bool IsAllowedSource(Uri source) => SoundboardDeepLink.IsAllowedSource(source, Data.Hosts);

    /// <inheritdoc/>
    public async Task WaitForFirstDownloadAsync()
    {
        try
        {
            // Waits at most five seconds on the first download; when the wait runs out, the task
            // is not cancelled, so the download keeps running and a later call can still finish
            // it.
            await FirstLoad.WaitAsync(FirstDownloadWait, _timeProvider);
        }
        catch (TimeoutException)
        {
            // Timing out is not an error here: Data still holds the list from the last download or
            // the one cached in settings.
            _log.LogInformation("Soundboard: The allowed hosts are still downloading, using the last list");
        }
    }

    /// <inheritdoc/>
    protected sealed override SoundboardAllowedHosts DefaultValue() => new()
    {
        Hosts = settings.Get<IReadOnlyList<string>>(AppLogicSettings.SoundboardAllowedHosts)
    };

    /// <inheritdoc/>
    protected sealed override void OnDataChanged(SoundboardAllowedHosts data)
    {
        // Hosts that are not usable domain names only produce a warning and are still kept and
        // stored; they are left out at check time.
        foreach (var host in data.Hosts.Where(host => !SoundboardDeepLink.IsUsableHost(host)))
        {
            _log.LogWarning("Soundboard: Ignoring the allowed host '{Host}', it is not a domain name", host);
        }
        // Persisting the downloaded list lets DefaultValue serve it after a restart before the
        // next download finishes.
        settings.Set(AppLogicSettings.SoundboardAllowedHosts, data.Hosts);
    }
}
