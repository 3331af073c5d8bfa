/*
 * Serves update feeds from an HttpListener on a free loopback port and checks them through the
 * update manager and the device update manager. The feeds map holds path-to-body entries that the
 * serve loop reads on each request, so a test changes what the server answers by editing that map
 * before a check. The URL options are address templates whose {0} is filled by the manager, so the
 * channel, or the alpha keyword, decides which path is fetched. Downloads of manifests and assets
 * go to a temporary folder that Dispose removes along with the listener.
 */
using System.Collections.Concurrent;
using System.IO.Abstractions.TestingHelpers;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.Networking;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Update;
using Xunit;

namespace Obvoto.Tests.Shared;

// The update manager, the device update manager and their feed addresses as the frame registers them,
// checking feeds served on 127.0.0.1.
public sealed class UpdateCheckTests : IDisposable
{
    private readonly HttpListener _listener;
    /// <summary>
    /// Concurrent because the serve loop reads it while tests write to it.
    /// </summary>
    private readonly ConcurrentDictionary<string, string> _feeds = [];
    /// <summary>
    /// A real folder, because the device update manager writes through the real file system.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("obvoto-tests").FullName;
    private readonly uint _port;
    private readonly ISettingsService _settings = SettingsTests.Open(new MockFileSystem());
    private readonly IUpdateManager _updates;
    private readonly IUpdateUrlProvider _urls;

    public UpdateCheckTests()
    {
        // Tries ports until one binds; the loop then starts without being awaited and runs until
        // the listener closes.
        Assert.True(LoopbackHttpListener.TryStartOnAvailablePort(port => [$"http://127.0.0.1:{port}/"], NullLogger.Instance, "feeds", out _listener!, out _port));
        _ = ServeAsync();
        var services = new ServiceCollection()
            .AddLogging()
            .AddSingleton(_settings)
            .AddSingleton(new UpdateUrlOptions($"http://127.0.0.1:{_port}/wavelink/{{0}}/update.json", $"http://127.0.0.1:{_port}/wavelink/{{0}}/devices.json"))
            .AddSingleton<IUpdateUrlProvider, UpdateUrlProvider>()
            .AddSingleton<IUpdateManager, UpdateManager>()
            .BuildServiceProvider();
        _updates = services.GetRequiredService<IUpdateManager>();
        _urls = services.GetRequiredService<IUpdateUrlProvider>();
    }

    public void Dispose()
    {
        _listener.Close();
        Directory.Delete(_folder, recursive: true);
    }

    private async Task ServeAsync()
    {
        while (_listener.IsListening)
        {
            var context = await _listener.GetContextAsync();
            // Unknown paths get 404 with an empty body.
            var found = _feeds.TryGetValue(context.Request.Url!.AbsolutePath, out var body);
            context.Response.StatusCode = found ? 200 : 404;
            await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(body ?? ""));
            context.Response.Close();
        }
    }

    /// <summary>
    /// Sets the feed first, so the check reads the new body.
    /// </summary>
    private async Task<UpdateCheckResult> CheckAsync(string feed, string json, UpdateCheckType type = UpdateCheckType.CheckAtLaunch)
    {
        _feeds[feed] = json;
        return await _updates.CheckForUpdatesAsync(type);
    }

    /// <summary>
    /// extra is spliced into the object just before its closing brace.
    /// </summary>
    private static string Offer(Version version, string extra = "")
        => $$"""{"version":"{{version}}","downloadUrl":"https://downloads.example/wavelink.msix"{{extra}}}""";

    [Fact]
    public async Task NewerVersionOnTheChannelsFeed_IsOfferedUntilSkipped_AndTheSameOrOlderIsUpToDate()
    {
        _updates.ReleaseChannel = ReleaseChannel.Beta;
        // An empty feed reveals the running version; a major plus one, such as 3.2 to 4.0, is then
        // surely newer.
        var current = (await CheckAsync("/wavelink/beta/update.json", "{}")).CurrentVersion;
        var newer = new Version(current.Major + 1, 0);

        var offer = await CheckAsync("/wavelink/beta/update.json", Offer(newer));
        Assert.Equal(UpdateCheckOutcome.UpdateAvailable, offer.Outcome);
        Assert.Equal(newer, offer.NewVersion);
        Assert.Equal(UpdateCheckRecommendation.NotifyUpdateAvailable, _updates.GetUpdateCheckRecommendation(offer));

        // The skip covers this version, so re-offering it is flagged as skipped and recommends
        // nothing.
        _updates.SetUpdateAsSkipped(newer);
        var skipped = await CheckAsync("/wavelink/beta/update.json", Offer(newer));
        Assert.True(skipped.Traits.HasFlag(AvailableUpdateTraits.IsSkippedByUser));
        Assert.Equal(UpdateCheckRecommendation.DoNothing, _updates.GetUpdateCheckRecommendation(skipped));

        // Offering the running version again is up to date, and a manual check reports that.
        var same = await CheckAsync("/wavelink/beta/update.json", Offer(current), UpdateCheckType.ManualCheck);
        Assert.Equal(UpdateCheckOutcome.UpToDate, same.Outcome);
        Assert.Equal(UpdateCheckRecommendation.NotifyUpToDate, _updates.GetUpdateCheckRecommendation(same));
    }

    [Theory]
    [InlineData("/wavelink/stable/other.json", """{"version":"99.0"}""")]
    [InlineData("/wavelink/stable/update.json", """{"version":"not a version"}""")]
    [InlineData("/wavelink/stable/update.json", "<html>")]
    public async Task MissingOrUnreadableFeed_IsAnError_ReportedOnlyToAManualCheck(string feed, string json)
    {
        var background = await CheckAsync(feed, json, UpdateCheckType.BackgroundCheck);
        // The manual check reads the same broken feed.
        var manual = await _updates.CheckForUpdatesAsync(UpdateCheckType.ManualCheck);

        Assert.Equal(UpdateCheckOutcome.Error, background.Outcome);
        Assert.Equal(UpdateCheckRecommendation.DoNothing, _updates.GetUpdateCheckRecommendation(background));
        Assert.Equal(UpdateCheckRecommendation.NotifyError, _updates.GetUpdateCheckRecommendation(manual));
    }

    [Fact]
    public async Task AutomaticInstall_IsRecommendedOnlyForAnOfferThatNeedsNoAttention()
    {
        _updates.Mode = UpdateMode.AutomaticallyCheckAndInstall;
        var newer = new Version((await CheckAsync("/wavelink/stable/update.json", "{}")).CurrentVersion.Major + 1, 0);

        var plain = await CheckAsync("/wavelink/stable/update.json", Offer(newer));
        // An offer flagged as breaking needs attention, so it is only announced.
        var breaking = await CheckAsync("/wavelink/stable/update.json", Offer(newer, ""","isBreakingUpdate":true"""));

        Assert.Equal(UpdateCheckRecommendation.AutoInstall, _updates.GetUpdateCheckRecommendation(plain));
        Assert.Equal(UpdateCheckRecommendation.NotifyUpdateAvailable, _updates.GetUpdateCheckRecommendation(breaking));
        // Once acknowledged, the breaking offer recommends nothing.
        _updates.SetUpdateAsAcknowledged(newer);
        Assert.Equal(UpdateCheckRecommendation.DoNothing, _updates.GetUpdateCheckRecommendation(breaking));
    }

    [Fact]
    public async Task AlphaKeyword_IsKeptOnlyWhenItsFeedExists()
    {
        // Only the team-a feed exists.
        _feeds["/wavelink/alpha/team-a/update.json"] = "{}";
        _updates.ReleaseChannel = ReleaseChannel.Alpha;

        Assert.False(await _updates.TrySetAlphaUpdateKeywordAsync("team-b", CancellationToken.None));
        // A keyword without a feed, or one that climbs out of the alpha folder, is refused, and
        // the address stays at plain alpha.
        Assert.False(await _updates.TrySetAlphaUpdateKeywordAsync("../stable", CancellationToken.None));
        Assert.EndsWith("/wavelink/alpha/update.json", _urls.UpdateUri.AbsoluteUri);
        Assert.True(await _updates.TrySetAlphaUpdateKeywordAsync("team-a", CancellationToken.None));
        // The accepted keyword becomes a subfolder of alpha.
        Assert.EndsWith("/wavelink/alpha/team-a/update.json", _urls.UpdateUri.AbsoluteUri);
    }

    [Fact]
    public async Task DeviceManifest_ListsFirmwareByUsbIds_AndComesFromItsCacheWhenTheFeedFails()
    {
        // A single device entry, by vendor and product id, with firmware 2.1.
        _feeds["/wavelink/stable/devices.json"] = """{"hardwareDevices":[{"id":{"vendorId":4057,"productId":120},"firmware":[{"version":"2.1"}]}]}""";
        // The last path is where the manifest cache is written.
        var devices = new DeviceUpdateManager(_urls, NullLogger<DeviceUpdateManager>.Instance, new HttpClient(), Path.Combine(_folder, "manifest.json"));

        var online = await devices.GetDeviceUpdatesAsync(new DeviceUpdateConfiguration());
        Assert.Equal("2.1", Assert.Single(devices.GetFirmwareForDevice(4057, 120, online.UpdateData!)).Version);
        // Another product id matches no firmware.
        Assert.Empty(devices.GetFirmwareForDevice(4057, 121, online.UpdateData!));

        _feeds.TryRemove("/wavelink/stable/devices.json", out _);
        var offline = await devices.GetDeviceUpdatesAsync(new DeviceUpdateConfiguration());
        // With the feed gone, the request gets 404 and the cached manifest is returned as a
        // success.
        Assert.Equal((DeviceUpdateOutcome.Success, true), (offline.Outcome, offline.FromCache));
        Assert.Single(devices.GetFirmwareForDevice(4057, 120, offline.UpdateData!));
    }

    [Fact]
    public async Task FirmwareAsset_IsKeptOnlyWhenItsChecksumMatches()
    {
        // The asset's body is the bytes of "firmware".
        _feeds["/assets/fw.bin"] = "firmware";
        var devices = new DeviceUpdateManager(_urls, NullLogger<DeviceUpdateManager>.Instance, new HttpClient(), Path.Combine(_folder, "manifest.json"));
        var asset = Path.Combine(_folder, "assets", "fw.bin");
        var tampered = Path.Combine(_folder, "assets", "tampered.bin");
        var url = $"http://127.0.0.1:{_port}/assets/fw.bin";

        // The test expects this checksum not to match, and the file must not be left on disk.
        Assert.False(await devices.EnsureAssetFileAvailableAsync(tampered, url, new string('0', 64)));
        Assert.False(File.Exists(tampered));
        // Convert.ToHexString gives upper-case hex of the SHA-256 of the same bytes the server
        // sends.
        Assert.True(await devices.EnsureAssetFileAvailableAsync(asset, url, Convert.ToHexString(SHA256.HashData("firmware"u8))));
        Assert.Equal("firmware", File.ReadAllText(asset));
    }
}
