/*
 * The test builds the real app-logic registrations on top of in-memory settings, a mock file
 * system, a fake clock and an HttpClient whose handler answers the two catalog files locally. The
 * catalogs take effect asynchronously, so the test polls until both apply before it checks the
 * providers' answers and what they stored in settings.
 */
using System.IO.Abstractions;
using System.IO.Abstractions.TestingHelpers;
using System.Net;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.AppLogic.Services.AppCatalog;
using Obvoto.WaveLink.AppLogic.Settings;
using Windows.Win32.Media.Audio;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// The catalog providers, built by AppLogicServices.Register from the frame's services, download the
// blocked and suggested apps at start and keep them for the next start; the mixer's app lists follow their rules.
public sealed class CatalogProviderTests : IDisposable
{
    /// <summary>
    /// The settings are kept as a field so the test can read what the providers stored, and so
    /// Dispose can release them.
    /// </summary>
    private readonly SettingsService _settings = new(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
    private readonly ServiceProvider _services;

    public CatalogProviderTests()
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddSingleton<ISettingsService>(_settings);
        services.AddSingleton<IFileSystem>(new MockFileSystem());
        // The FakeTimeProvider is never advanced in this test.
        services.AddSingleton<TimeProvider>(new FakeTimeProvider());
        // The registered HttpClient sends every request to CatalogServer, so no request leaves the
        // process.
        services.AddSingleton(new HttpClient(new CatalogServer()));
        // Register adds the providers on top of the instances above; the container is built only
        // after both are in place.
        AppLogicServices.Register(services);
        _services = services.BuildServiceProvider();
    }

    public void Dispose()
    {
        _services.Dispose();
        _settings.Dispose();
    }

    [Fact]
    public async Task DownloadedCatalogs_DecideBlockedAndSuggestedApps_AndAreStored()
    {
        var blacklist = _services.GetRequiredService<IBlacklistProvider>();
        var suggestions = _services.GetRequiredService<ISuggestionProvider>();
        var changer = App("Voice Changer Pro", AudioSessionState.AudioSessionStateExpired);
        // This waits until "Voice Changer Pro" matches the pattern Voice\s*Changer, which is
        // case-insensitive, and until "Studio Tool" is suggested.
        await WaitUntilAsync(() => blacklist.IsForbidden(changer) && suggestions.IsSuggested(App("Studio Tool", AudioSessionState.AudioSessionStateExpired)));

        Assert.False(blacklist.IsForbidden(App("Spotify", AudioSessionState.AudioSessionStateExpired)));
        // An app without a name is never offered; the catalog alone does not forbid it.
        Assert.True(blacklist.IsForbidden(App(" ", AudioSessionState.AudioSessionStateExpired)));
        Assert.False(blacklist.IsForbidden(AppInfo.FromDisplayName(" ")));

        // Playing beats having played beats being on the list.
        Assert.Equal(100, suggestions.GetPriority(App("Studio Tool", AudioSessionState.AudioSessionStateInactive)));
        // The state is changed after the model is built, so this app was once Active and is now
        // Expired.
        var wasPlaying = App("Other", AudioSessionState.AudioSessionStateActive);
        wasPlaying.State = AudioSessionState.AudioSessionStateExpired;
        // Worked priorities: a listed and Inactive app gets 100, an unlisted app that was once
        // Active gets 75, a listed Expired app gets 50, and an unlisted app that never played gets
        // 0.
        Assert.Equal(75, suggestions.GetPriority(wasPlaying));
        Assert.Equal(50, suggestions.GetPriority(App("Studio Tool", AudioSessionState.AudioSessionStateExpired)));
        Assert.Equal(0, suggestions.GetPriority(App("Spotify", AudioSessionState.AudioSessionStateExpired)));

        // The downloaded catalogs are written back into settings, exactly as the handler served
        // them.
        Assert.Equal(["Studio Tool"], _settings.Get(AppLogicSettings.SoftwareSuggestionSettings).DisplayNames);
        Assert.Equal("Voice\\s*Changer", Assert.Single(_settings.Get(AppLogicSettings.BlacklistSettings).DisplayNamePatterns).Pattern);
    }

    private static AudioAppModel App(string name, AudioSessionState state) => new(AppInfo.FromDisplayName(name), state);

    /// <summary>
    /// The condition is polled up to 300 times at 10 ms intervals, about 3 seconds, and the final
    /// Assert fails the test on a timeout instead of letting it continue.
    /// </summary>
    private static async Task WaitUntilAsync(Func<bool> condition)
    {
        for (var i = 0; i < 300 && !condition(); i++)
        {
            await Task.Delay(10);
        }

        Assert.True(condition());
    }

    /// <summary>
    /// This handler stands in for the catalog host and answers by the end of the request path.
    /// </summary>
    private sealed class CatalogServer : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The suggested catalog includes an empty Hardware section next to Software.
            var body = request.RequestUri!.AbsolutePath switch
            {
                var path when path.EndsWith("blacklisted_apps.json") => """{"Software":{"DisplayNamePatterns":[{"Pattern":"Voice\\s*Changer","Options":"IgnoreCase"}]}}""",
                var path when path.EndsWith("suggested_apps.json") => """{"Software":{"DisplayNames":["Studio Tool"]},"Hardware":{}}""",
                _ => null,
            };
            // Any other path gets a 404 with no content.
            return Task.FromResult(body is null
                ? new HttpResponseMessage(HttpStatusCode.NotFound)
                : new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(body) });
        }
    }
}
