/*
 * Tests the soundboard deep link path end to end. A catalog handler serves the allowed-host list
 * to SoundboardAllowedHostsProvider, and the provider's IsAllowedSource is passed to
 * SoundboardDeepLink.TryParse or to the deep link handler. A second fake handler serves sound
 * bytes to SoundboardDownloadService, which writes into a mock file system. Time comes from
 * FakeTimeProvider, so the daily refresh runs only when a test advances the clock. Each test gets
 * its own temporary folder for the settings file, where the provider keeps the downloaded list.
 */
using System.IO.Abstractions.TestingHelpers;
using System.Net;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.Navigation;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// A wavelink://sound/load link is read against the allowed hosts that the periodic
// catalog download keeps current (first download at start, then every 24 hours); the sound is then
// downloaded from those hosts only, into the soundboard's folder.
public sealed class SoundboardDeepLinkTests : IDisposable
{
	/// <summary>
	/// A fresh GUID per instance keeps the tests' settings files apart, since xUnit builds a new
	/// instance for every test.
	/// </summary>
	private readonly string _directory = Path.Combine(Path.GetTempPath(), "wavelink-tests-" + Guid.NewGuid());
	private readonly SettingsService _settings;

	/// <summary>
	/// The folder must exist before SettingsService is given a path inside it.
	/// </summary>
	public SoundboardDeepLinkTests()
	{
		Directory.CreateDirectory(_directory);
		_settings = new SettingsService(Path.Combine(_directory, "settings.json"));
	}

	/// <summary>
	/// The delete is recursive, so it also removes whatever settings file the test left inside.
	/// </summary>
	public void Dispose() => Directory.Delete(_directory, recursive: true);

	[Fact]
	public async Task DeepLink_FromADownloadedHost_IsReadIntoARequest()
	{
		var handler = new CatalogHandler("""{"hosts":["sounds.example.org"]}""");
		// A fresh FakeTimeProvider never moves on its own, so only the first download happens in
		// this test.
		using var provider = new SoundboardAllowedHostsProvider(_settings, new HttpClient(handler), new FakeTimeProvider(), NullLogger<SoundboardAllowedHostsProvider>.Instance);
		// Waiting here makes the parse below run against the downloaded list rather than whatever
		// the provider holds before it.
		await provider.WaitForFirstDownloadAsync();

		// The space in the file name is escaped twice (%2520), and the assertions show it ends up
		// as "air horn". cdn.sounds.example.org passes as a subdomain of the listed host, and
		// utm_source is kept in Utm.
		var link = new Uri("wavelink://sound/load?url=https%3A%2F%2Fcdn.sounds.example.org%2Fclips%2Fair%2520horn.mp3&img=http%3A%2F%2Fsounds.example.org%2Fa.png&utm_source=site");
		Assert.True(SoundboardDeepLink.TryParse(link, provider.IsAllowedSource, out var request, out _));

		Assert.Equal("air horn", request.Name);
		Assert.Equal("cdn.sounds.example.org", request.SoundUri.Host);
		// The image is plain HTTP, so the sound comes without it.
		Assert.Null(request.ImageUri);
		Assert.Equal("site", request.Utm["utm_source"]);
		// The downloaded list is kept for the next start.
		Assert.Equal(["sounds.example.org"], _settings.Get<IReadOnlyList<string>>(AppLogicSettings.SoundboardAllowedHosts));
	}

	[Fact]
	public async Task DeepLink_HandledBeforeTheFirstDownload_IsCheckedAgainstTheDownloadedList()
	{
		var answer = new TaskCompletionSource();
		// Answer holds back the catalog response, so the link below is handled while the first
		// download is still pending.
		var catalog = new CatalogHandler("""{"hosts":["sounds.example.org"]}""") { Answer = answer.Task };
		using var provider = new SoundboardAllowedHostsProvider(_settings, new HttpClient(catalog), new FakeTimeProvider(), NullLogger<SoundboardAllowedHostsProvider>.Instance);
		var downloads = Substitute.For<ISoundboardDownloadService>();
		// Every download fails with HttpRequestException; the test only checks that a download was
		// asked for.
		downloads.DownloadSoundAsync(default!, default).ReturnsForAnyArgs(Task.FromException<string>(new HttpRequestException()));
		var window = Substitute.For<IWindowNavigationService>();
		window.DesiredState.Returns(AppNavigationState.Main);
		var handler = new SoundboardDeepLinkHandler(provider, downloads, new Lazy<SoundboardImportLauncher>(() => null!), new Lazy<SoundboardViewModel>(() => null!),
			window, new Lazy<IDeviceNavigationCoordinator>(() => Substitute.For<IDeviceNavigationCoordinator>()), NullLogger<SoundboardDeepLinkHandler>.Instance);

		// The link arrives while the catalog is still downloading; only the downloaded list allows its host.
		var handling = handler.HandleAsync(new Uri("wavelink://sound/load?url=https%3A%2F%2Fsounds.example.org%2Fa.mp3"));
		// The catalog is released only after HandleAsync has started, so passing shows that the
		// handler waits for the first download before judging the link.
		answer.SetResult();
		await handling;

		// The expected URI is the unescaped url parameter, which shows the host was allowed once
		// the list arrived.
		await downloads.Received().DownloadSoundAsync(new Uri("https://sounds.example.org/a.mp3"), Arg.Any<CancellationToken>());
	}

	[Fact]
	public void DeepLink_RefusesOtherHostsLookalikesAndUnsupportedFiles()
	{
		string[] hosts = ["sounds.example.org"];
		// Checks against a fixed list, with no provider or network involved.
		bool Allowed(Uri source) => SoundboardDeepLink.IsAllowedSource(source, hosts);

		// A host that merely starts with an allowed name is refused, and the refusal reports that
		// host as parsed.
		Assert.False(SoundboardDeepLink.TryParse(new Uri("wavelink://sound/load?url=https%3A%2F%2Fsounds.example.org.evil.test%2Fa.mp3"), Allowed, out _, out var lookalike));
		Assert.Equal("sounds.example.org.evil.test", lookalike.RefusedSource);
		// Plain HTTP, a non-sound file type and a path other than load are each refused.
		Assert.False(SoundboardDeepLink.TryParse(new Uri("wavelink://sound/load?url=http%3A%2F%2Fsounds.example.org%2Fa.mp3"), Allowed, out _, out _));
		Assert.False(SoundboardDeepLink.TryParse(new Uri("wavelink://sound/load?url=https%3A%2F%2Fsounds.example.org%2Fa.exe"), Allowed, out _, out _));
		Assert.False(SoundboardDeepLink.TryParse(new Uri("wavelink://sound/play?url=https%3A%2F%2Fsounds.example.org%2Fa.mp3"), Allowed, out _, out _));
	}

	[Fact]
	public async Task AllowedHosts_AFailedDownloadKeepsTheStoredListAndTheDailyTickFetchesAgain()
	{
		var clock = new FakeTimeProvider();
		// The first catalog request gets a server error; the second and every later one get the
		// list with later.example.org.
		var handler = new CatalogHandler(null, """{"hosts":["later.example.org"]}""");
		using var provider = new SoundboardAllowedHostsProvider(_settings, new HttpClient(handler), clock, NullLogger<SoundboardAllowedHostsProvider>.Instance);
		await provider.WaitForFirstDownloadAsync();

		Assert.True(provider.IsAllowedSource(new Uri("https://www.myinstants.com/media/a.mp3")));

		// Advancing exactly 24 hours fires the daily refetch. It runs in the background, so the
		// test waits for the second request and then polls until the new list takes effect.
		clock.Advance(TimeSpan.FromHours(24));
		await handler.WaitForRequestsAsync(2);
		await WaitUntilAsync(() => provider.IsAllowedSource(new Uri("https://later.example.org/a.mp3")));
		// The downloaded list replaces the earlier one rather than adding to it.
		Assert.False(provider.IsAllowedSource(new Uri("https://www.myinstants.com/media/a.mp3")));
	}

	[Fact]
	public async Task Download_LandsUnderAFreeSafeName_AndNothingIsLeftWhenAHopIsRefused()
	{
		var files = new MockFileSystem();
		var allowedHosts = Substitute.For<ISoundboardAllowedHostsProvider>();
		// This allows sounds.example.org and, as the second download shows, its subdomains.
		allowedHosts.IsAllowedSource(Arg.Any<Uri>()).Returns(call => SoundboardDeepLink.IsAllowedSource(call.Arg<Uri>(), ["sounds.example.org"]));
		var downloads = new SoundboardDownloadService(new HttpClient(new SoundHost()), allowedHosts, files, "/sounds", NullLogger<SoundboardDownloadService>.Instance);

		var first = await downloads.DownloadSoundAsync(new Uri("https://sounds.example.org/clips/air%20horn.mp3"), default);
		var second = await downloads.DownloadSoundAsync(new Uri("https://cdn.sounds.example.org/air%20horn.mp3"), default);
		// CON is a reserved device name on Windows, so the expected file gets a leading
		// underscore.
		var reserved = await downloads.DownloadSoundAsync(new Uri("https://sounds.example.org/CON.wav"), default);

		// The second download has the same file name as the first, so it gets " (2)" instead of
		// overwriting it.
		Assert.Equal(["/sounds/air horn.mp3", "/sounds/air horn (2).mp3", "/sounds/_CON.wav"], new[] { first, second, reserved });
		Assert.Equal("ID3 sound"u8.ToArray(), files.File.ReadAllBytes(first));
		// moved.mp3 redirects to a host not on the list, empty.mp3 has no bytes, and setup.exe is
		// not a sound; each must throw.
		await Assert.ThrowsAsync<SoundboardDownloadException>(() => downloads.DownloadSoundAsync(new Uri("https://sounds.example.org/moved.mp3"), default));
		await Assert.ThrowsAsync<SoundboardDownloadException>(() => downloads.DownloadSoundAsync(new Uri("https://sounds.example.org/empty.mp3"), default));
		await Assert.ThrowsAsync<SoundboardDownloadException>(() => downloads.DownloadSoundAsync(new Uri("https://sounds.example.org/setup.exe"), default));
		// Still three files: none of the failed downloads leaves a file behind.
		Assert.Equal(3, files.Directory.GetFiles("/sounds").Length);
	}

	/// <summary>Serves a sound for every path, an empty body for empty.mp3, and for moved.mp3 a redirect to a host that is not allowed.</summary>
	private sealed class SoundHost : HttpMessageHandler
	{
		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// Matching on AbsolutePath ignores the host, so cdn.sounds.example.org gets the same
			// answers.
			var response = request.RequestUri!.AbsolutePath switch
			{
				"/moved.mp3" => new HttpResponseMessage(HttpStatusCode.Found) { Headers = { Location = new Uri("https://intranet.example.net/a.mp3") } },
				"/empty.mp3" => new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent([]) },
				_ => new HttpResponseMessage(HttpStatusCode.OK) { Content = new ByteArrayContent("ID3 sound"u8.ToArray()) },
			};
			// The response carries the request it answers, for code that reads the request address
			// from it.
			response.RequestMessage = request;
			return Task.FromResult(response);
		}
	}

	/// <summary>
	/// Polls every 10 ms for up to 200 tries (about two seconds) and fails the test if the
	/// condition still doesn't hold.
	/// </summary>
	internal static async Task WaitUntilAsync(Func<bool> condition)
	{
		for (var i = 0; i < 200 && !condition(); i++)
		{
			await Task.Delay(10);
		}

		Assert.True(condition());
	}

	/// <summary>Answers each request, once <see cref="Answer"/> completes, with the next body in turn; null answers with a server error.</summary>
	private sealed class CatalogHandler(params string?[] bodies) : HttpMessageHandler
	{
		/// <summary>
		/// Shared across threads: SendAsync increments it atomically, and WaitForRequestsAsync
		/// reads it with Volatile.
		/// </summary>
		private int _requests;

		public Task Answer { get; init; } = Task.CompletedTask;

		/// <summary>
		/// Gives up silently after about two seconds; the caller's next check then fails instead.
		/// </summary>
		public async Task WaitForRequestsAsync(int count)
		{
			for (var i = 0; i < 200 && Volatile.Read(ref _requests) < count; i++)
			{
				await Task.Delay(10);
			}
		}

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// Interlocked.Increment returns the new count, so the first request gets index 0.
			var index = Interlocked.Increment(ref _requests) - 1;
			// Clamping to the last body makes later requests repeat it; with two bodies, the third
			// request gets the second.
			var body = bodies[Math.Min(index, bodies.Length - 1)];
			// The request is counted before this await, so WaitForRequestsAsync already sees a
			// request that is still held back.
			await Answer;
			return body is null
				? new HttpResponseMessage(HttpStatusCode.InternalServerError)
				: new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(body) };
		}
	}
}
