/*
 * Exercises MarketplaceOrchestrator deep links through PresetOrchestrator, which sends .vstpreset
 * files to one presets folder, over a StudioMarketplace host whose Respond hook answers the
 * gateway. In the download tests the first request returns download info (directLink, fileSize,
 * winDestinationPath) for the variant, and the direct link then returns the file body. These tests
 * run on a real file system in a temporary folder removed in finally. The other tests cover the
 * OAuth callback, destination resolution and which links count as downloads.
 */
using System.IO.Abstractions;
using System.Net;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Wrapper;
using Xunit;

namespace Obvoto.Tests.Shared;

// Marketplace deep links and downloaded items, through the marketplace Studio registers, on a mock file system.
public class MarketplaceDownloadTests
{
    /// <summary>
    /// Variant id of the download links; the info request arrives as /gateway/downloads/ plus this
    /// id.
    /// </summary>
    private const string Variant = "0a1b2c3d-0000-4000-8000-000000000001";
    private readonly StudioMarketplace _app = new();

    // A program's orchestrator as Wave Link's is written: presets go to the folder their destination id names.
    private sealed class PresetOrchestrator : MarketplaceOrchestrator
    {
        private readonly string _presetsFolder;

        /// <summary>
        /// The zip helper is an NSubstitute fake, so any zip call does nothing and returns
        /// defaults.
        /// </summary>
        public PresetOrchestrator(StudioMarketplace app, string presetsFolder = "/data/presets")
            : base(app.Get<IBasicMarketplace>(), app.Get<MarketplaceFileHandler>(), Substitute.For<IZipFileHelper>(), app.Get<IFileSystem>(), NullLogger.Instance)
        {
            _presetsFolder = presetsFolder;
            SetupDownloadedItemHandlers();
        }

        /// <summary>
        /// The only destination id known here; the lower-case %presets% of the download info still
        /// resolves to it.
        /// </summary>
        protected override IReadOnlyList<string> DestinationFolderIds => ["%PRESETS%"];

        protected override string ResolveDestinationFolderId(string folderId) => _presetsFolder;

        protected override Task OnLoginRequiredAsync() => Task.CompletedTask;

        /// <summary>
        /// The handler returns 0 when the destination resolves and the copy succeeds, and 1
        /// otherwise, overwriting an existing file.
        /// </summary>
        protected override void SetupDownloadedItemHandlers()
            => FileExtension2HandlerMap[".vstpreset"] = async (file, item) =>
                TryResolveDestinationPath(item.DestinationPath, out var folder) && await FileHandler.CopyItemToFolder(file, folder, overwrite: true, needAdminMode: false) ? 0 : 1;
    }

    // The download manager writes the file with a FileStream of its own, so this one runs on a temporary folder.
    [Fact]
    public async Task DownloadLink_OfASignedInMember_IsDownloadedIntoTheFolderItsDestinationNames()
    {
        var root = Directory.CreateTempSubdirectory("obvoto-tests").FullName;
        try
        {
            // The info path gets the JSON and any other path gets the body "preset", whose 6 bytes
            // match the announced fileSize.
            var app = new StudioMarketplace(new FileSystem(), root)
            {
                Respond = request => new HttpResponseMessage(HttpStatusCode.OK)
                {
                    Content = new StringContent(request.RequestUri!.AbsolutePath == "/gateway/downloads/" + Variant
                        ? $$$"""{"directLink":"{{{StudioMarketplace.Gateway}}}files/warm%20vocals.vstpreset","fileSize":6,"productName":"Warm Vocals","metadata":{"winDestinationPath":"%presets%/Vendor"}}"""
                        : "preset"),
                },
            };
            await app.SignInAsync();
            var presets = Path.Combine(root, "presets");

            // The link spells Download and the id in upper case, yet the info request still
            // matches the lower-case Variant path the hook answers.
            await new PresetOrchestrator(app, presets).HandleDeepLinkAsync(new Uri($"obvoto-studio://presets/Download/{Variant.ToUpperInvariant()}"));

            // %20 in the direct link becomes a space in the file name, and %presets%/Vendor
            // resolves to presets/Vendor.
            Assert.Equal("preset", File.ReadAllText(Path.Combine(presets, "Vendor", "warm vocals.vstpreset")));
            // Once installed, the item no longer has download info held by the manager.
            Assert.Empty(app.Get<MarketplaceDownloadManager>().VariantID2DownloadInfoMap);
        }
        finally
        {
            Directory.Delete(root, recursive: true);
        }
    }

    // A second download link opened while the first item is still on its way: each item is installed from its own file.
    [Fact]
    public async Task DownloadLinkOpenedDuringAnotherDownload_EachItemIsInstalledFromItsOwnFile()
    {
        const string second = "0a1b2c3d-0000-4000-8000-000000000002";
        var root = Directory.CreateTempSubdirectory("obvoto-tests").FullName;
        try
        {
            // firstFileAsked tells the test the first file request arrived; firstFileSent holds
            // that response back, for up to 10 seconds, until the second link is open.
            var firstFileAsked = new SemaphoreSlim(0);
            var firstFileSent = new ManualResetEventSlim();
            var app = new StudioMarketplace(new FileSystem(), root)
            {
                Respond = request =>
                {
                    var path = request.RequestUri!.AbsolutePath;
                    if (path == "/gateway/files/one.vstpreset")
                    {
                        firstFileAsked.Release();
                        firstFileSent.Wait(TimeSpan.FromSeconds(10));
                    }

                    // Bodies are the file names, "one" and "two", 3 bytes each as announced.
                    return new HttpResponseMessage(HttpStatusCode.OK)
                    {
                        Content = new StringContent(path switch
                        {
                            "/gateway/downloads/" + Variant => DownloadInfo("one"),
                            "/gateway/downloads/" + second => DownloadInfo("two"),
                            _ => Path.GetFileNameWithoutExtension(path),
                        }),
                    };
                },
            };
            await app.SignInAsync();
            var orchestrator = new PresetOrchestrator(app, Path.Combine(root, "presets"));

            // Task.Run keeps the first download, whose file response blocks its thread, off the
            // test thread, so the second link can be opened on the same orchestrator.
            var first = Task.Run(() => orchestrator.HandleDeepLinkAsync(new Uri($"obvoto-studio://presets/download/{Variant}")));
            Assert.True(await firstFileAsked.WaitAsync(TimeSpan.FromSeconds(10)));
            var next = orchestrator.HandleDeepLinkAsync(new Uri($"obvoto-studio://presets/download/{second}"));
            firstFileSent.Set();
            await Task.WhenAll(first, next);

            // Each file holds its own name, so neither item was installed from the other's
            // download.
            Assert.Equal("one", File.ReadAllText(Path.Combine(root, "presets", "Vendor", "one.vstpreset")));
            Assert.Equal("two", File.ReadAllText(Path.Combine(root, "presets", "Vendor", "two.vstpreset")));
        }
        finally
        {
            Directory.Delete(root, recursive: true);
        }

        static string DownloadInfo(string name)
            => $$$"""{"directLink":"{{{StudioMarketplace.Gateway}}}files/{{{name}}}.vstpreset","fileSize":3,"productName":"{{{name}}}","metadata":{"winDestinationPath":"%presets%/Vendor"}}""";
    }

    // A download that ends, or breaks off, before the size its download info announced is not installed, and the history keeps it as failed.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task DownloadShorterThanAnnounced_IsNotInstalled_AndStoredAsFailed(bool breaks)
    {
        var root = Directory.CreateTempSubdirectory("obvoto-tests").FullName;
        try
        {
            // fileSize announces 5000 bytes but the body stops after 5.
            var app = new StudioMarketplace(new FileSystem(), root)
            {
                Respond = request => new HttpResponseMessage(HttpStatusCode.OK)
                {
                    Content = request.RequestUri!.AbsolutePath == "/gateway/downloads/" + Variant
                        ? new StringContent($$$"""{"directLink":"{{{StudioMarketplace.Gateway}}}files/warm.vstpreset","fileSize":5000,"productName":"Warm Vocals","metadata":{"winDestinationPath":"%presets%/Vendor"}}""")
                        : new StreamContent(new FiveBytes(breaks)),
                },
            };
            await app.SignInAsync();

            await new PresetOrchestrator(app, Path.Combine(root, "presets")).HandleDeepLinkAsync(new Uri($"obvoto-studio://presets/download/{Variant}"));

            Assert.False(File.Exists(Path.Combine(root, "presets", "Vendor", "warm.vstpreset")));
            // A new DownloaderHistory over the cache folder reads what was stored for the variant.
            Assert.Equal(DownloadStatus.Failed, new DownloaderHistory(new FileSystem(), app.Get<MarketplaceService>().CacheFolder).GetEntry(Variant)!.Status);
        }
        finally
        {
            Directory.Delete(root, recursive: true);
        }
    }

    // A response body of five bytes that then ends, or breaks off as a dropped connection does.
    private sealed class FiveBytes(bool breaks) : MemoryStream("short"u8.ToArray())
    {
        /// <summary>
        /// With breaks set, a read at the end throws IOException instead of returning 0, as a
        /// dropped connection would.
        /// </summary>
        public override ValueTask<int> ReadAsync(Memory<byte> buffer, CancellationToken cancellationToken = default)
            => breaks && Position == Length ? throw new IOException("The connection was reset.") : base.ReadAsync(buffer, cancellationToken);
    }

    [Fact]
    public async Task SignInRedirect_StartsTheSession_AndARedirectWithoutCodeDoesNot()
    {
        // The token path returns a session token and any other path the member, whose two-word
        // name gives the initials asserted below.
        _app.Respond = request => new HttpResponseMessage(HttpStatusCode.OK)
        {
            Content = new StringContent(request.RequestUri!.AbsolutePath == "/gateway/oauth/token"
                ? """{"access_token":"session","expires_in":3600}"""
                : """{"id":"member-1","name":"Jane Doe"}"""),
        };
        var orchestrator = new PresetOrchestrator(_app);
        var users = _app.Get<IMarketplaceUserManager>();
        var signedIn = new TaskCompletionSource<bool>();
        users.LoginStatusChanged += (_, isLogged) => signedIn.TrySetResult(isLogged);

        // A callback carrying an error and no code sends no request.
        await orchestrator.HandleDeepLinkAsync(new Uri("obvoto-studio://oauth/callback?error=access_denied"));
        Assert.Empty(_app.RequestedPaths);
        await orchestrator.HandleDeepLinkAsync(new Uri("obvoto-studio://oauth/callback?code=abc"));

        Assert.True(await signedIn.Task.WaitAsync(TimeSpan.FromSeconds(10)));
        Assert.Equal("JD", users.UserInitials);
        // The code is exchanged for a token first, then the member is fetched.
        Assert.Equal(["/gateway/oauth/token", "/gateway/users/me"], _app.RequestedPaths);
    }

    [Theory]
    [InlineData("%PRESETS%/../../etc")]
    [InlineData("%OTHER%/Vendor")]
    public void DestinationOutsideItsFolderOrOfAnUnknownId_IsRefused(string destination)
    {
        // A path climbing out of the presets folder and an unknown id both fail, leaving resolved
        // empty rather than null.
        Assert.False(new PresetOrchestrator(_app).TryResolveDestinationPath(destination, out var resolved));
        Assert.Empty(resolved);
    }

    [Theory]
    [InlineData("wavelink://presets/download/x")]
    [InlineData("obvoto-studio://presets/download")]
    [InlineData("obvoto-studio://presets/download/x/y")]
    public void LinkOfAnotherSchemeOrShape_IsNoDownloadLink(string link)
    {
        // Another scheme, a missing id and an extra segment each fail the shape check.
        Assert.False(_app.Get<IMarketplaceDownloadManager>().IsDownloadSchemeLink(new Uri(link)));
    }
}
