/*
 * Each test builds fresh AssetService instances over one shared settings store, substituted device
 * library and cache file, so a second Start() stands for the next launch reading what the first
 * one wrote. A loopback HttpListener answers feed paths from _feeds, which tests fill before or
 * between calls. The assertions read ManifestApplied firings and the calls the library received.
 */
using System.IO.Abstractions.TestingHelpers;
using System.Net;
using System.Text;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.Networking;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Xunit;

namespace Obvoto.Tests.Studio;

// The device asset manifest is fetched from the release channel's feed (served here on 127.0.0.1), handed to
// the device library, kept on disk and handed over again from there at the next start.
public sealed class AssetServiceTests : IDisposable
{
	private const string Manifest = """{"HardwareDevices":[]}""";
	private readonly HttpListener _listener;
	private readonly Dictionary<string, string> _feeds = [];
	/// <summary>
	/// A real temp file, unique per test instance, because DeviceUpdateManager gets a plain path
	/// rather than the mock file system; Dispose deletes it.
	/// </summary>
	private readonly string _cacheFile = Path.Combine(Path.GetTempPath(), $"obvoto-manifest-{Guid.NewGuid():N}.json");
	private readonly SettingsService _settings = new(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
	private readonly IDeviceSupportService _deviceSupport = Substitute.For<IDeviceSupportService>();
	private readonly uint _port;

	public AssetServiceTests()
	{
		Assert.True(LoopbackHttpListener.TryStartOnAvailablePort(port => [$"http://127.0.0.1:{port}/"], NullLogger.Instance, "feeds", out _listener!, out _port));
		// Runs unawaited; its IsListening check ends the loop once Dispose closes the listener.
		_ = ServeAsync();
		_deviceSupport.EGAVDS_SetAssetManifest(Arg.Any<string>()).Returns(EGAVDSResult.EGAVDS_OK);
	}

	public void Dispose()
	{
		_listener.Close();
		File.Delete(_cacheFile);
	}

	private async Task ServeAsync()
	{
		while (_listener.IsListening)
		{
			var context = await _listener.GetContextAsync();
			// Only the request's path is matched, so an unlisted path gets 404 with an empty body.
			var found = _feeds.TryGetValue(context.Request.Url!.AbsolutePath, out var body);
			context.Response.StatusCode = found ? 200 : 404;
			await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(body ?? ""));
			context.Response.Close();
		}
	}

	private AssetService Start(List<string> applied)
	{
		// The doubled braces leave a literal {0} in each template for the provider to fill with
		// the channel; with no channel set, the tests expect "stable".
		var urls = new UpdateUrlProvider(new UpdateUrlOptions($"http://127.0.0.1:{_port}/studio/{{0}}/update.json", $"http://127.0.0.1:{_port}/studio/{{0}}/devices.json"), _settings);
		var updates = new DeviceUpdateManager(urls, NullLogger<DeviceUpdateManager>.Instance, new HttpClient(), _cacheFile);
		var assets = new AssetService(_settings, updates, _deviceSupport, new TaskWrapper(), NullLogger<AssetService>.Instance);
		assets.ManifestApplied += (_, _) => applied.Add("applied");
		return assets;
	}

	[Fact]
	public async Task RefreshedManifest_IsAppliedAndLoadedFromTheCacheAtTheNextStart()
	{
		_feeds["/studio/stable/devices.json"] = Manifest;
		var applied = new List<string>();

		await Start(applied).RefreshManifestAsync();
		Start(applied).LoadCachedManifest();

		// One entry comes from the refresh, the other from the second instance reading the cache
		// the first one wrote.
		Assert.Equal(["applied", "applied"], applied);
		_deviceSupport.Received(2).EGAVDS_SetAssetManifest(Manifest);
	}

	[Fact]
	public async Task AMissingFeedOrAManifestTheLibraryRefuses_AppliesNothing()
	{
		var applied = new List<string>();
		var assets = Start(applied);

		// No feed yet: the 404 leaves nothing to apply and nothing cached for LoadCachedManifest.
		await assets.RefreshManifestAsync();
		assets.LoadCachedManifest();
		_deviceSupport.DidNotReceive().EGAVDS_SetAssetManifest(Arg.Any<string>());

		_feeds["/studio/stable/devices.json"] = Manifest;
		// The feed now exists, but the library reports an error, which must still keep
		// ManifestApplied from firing.
		_deviceSupport.EGAVDS_SetAssetManifest(Manifest).Returns(EGAVDSResult.EGAVDS_ErrUnknown);
		await assets.RefreshManifestAsync();

		Assert.Empty(applied);
	}

	[Fact]
	public async Task ChangingTheReleaseChannel_FetchesThatChannelsManifest()
	{
		_feeds["/studio/beta/devices.json"] = """{"AppDevices":[]}""";
		var applied = new TaskCompletionSource();
		var assets = Start([]);
		assets.ManifestApplied += (_, _) => applied.TrySetResult();

		// No refresh call: changing the setting alone must fetch the beta path, so the test waits
		// on the event for at most ten seconds.
		_settings.Set(CommonSettings.ReleaseChannel, ReleaseChannel.Beta);

		await applied.Task.WaitAsync(TimeSpan.FromSeconds(10));
		_deviceSupport.Received(1).EGAVDS_SetAssetManifest("""{"AppDevices":[]}""");
	}
}
