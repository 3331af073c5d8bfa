/*
 * Runs MarketplaceHelper.ProcessDownloadedItemAsync against an in-memory file system and checks
 * where each downloaded preset ends up. A substituted marketplace maps variant ids to download
 * records. Each record's Windows destination path starts with the %VST3_PRESETS_USER_PATH%
 * placeholder, which the expected paths show expanding to the documents folder plus VST3 Presets.
 * MarketplaceDownloadFileHandler gets the same MockFileSystem and the substituted environment, so
 * the documents folder comes from the substitute rather than the machine. The three calls cover a
 * plain destination, one that climbs out with "..", and an id the marketplace doesn't know.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.Services.Marketplace;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// A preset downloaded from the Marketplace is installed below the folder its destination id names, in the
// user's own documents; a destination that climbs out of that folder falls back to the presets folder itself.
public class MarketplaceInstallTests
{
    [Fact]
    public async Task DownloadedPreset_IsCopiedBelowTheFolderItsDestinationNames()
    {
        // Both the downloaded files and the install target live in this mock file system, so
        // nothing reaches the real disk.
        var files = new MockFileSystem();
        files.AddFile("/downloads/Warm Vocal.vstpreset", new MockFileData("preset"));
        files.AddFile("/downloads/Escape.vstpreset", new MockFileData("preset"));
        var environment = Substitute.For<IEnvironmentWrapper>();
        // Every expected install path at the end is built from this documents path plus "VST3
        // Presets".
        environment.GetFolderPath(Environment.SpecialFolder.MyDocuments).Returns("/home/user/Documents");
        environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).Returns("/home/user/AppData");
        var marketplace = Substitute.For<IBasicMarketplace>();
        // The keys are the variant ids passed to ProcessDownloadedItemAsync. "escape" goes up two
        // levels from /home/user/Documents/VST3 Presets, which would land in /home/user/Startup.
        marketplace.DownloadManager.VariantID2DownloadInfoMap.Returns(new Dictionary<string, MarketplaceDataStructures.DownloadInfoExt>
        {
            ["warm"] = Download("%VST3_PRESETS_USER_PATH%/Obvoto"),
            ["escape"] = Download("%VST3_PRESETS_USER_PATH%/../../Startup"),
        });
        var pluginHost = Substitute.For<IAudioPluginHostService>();
        var fileHandler = new MarketplaceDownloadFileHandler(files, pluginHost, environment, NullLogger<MarketplaceFileHandler>.Instance);
        var helper = new MarketplaceHelper(marketplace, fileHandler, Substitute.For<IZipFileHelper>(), files, pluginHost,
            Substitute.For<IMarketplacePageNavigator>(), NullLogger<MarketplaceHelper>.Instance);

        Assert.True(await helper.ProcessDownloadedItemAsync("warm", "/downloads/Warm Vocal.vstpreset"));
        // The climbing destination still reports success, because the file is installed; it just
        // doesn't go where the destination asked.
        Assert.True(await helper.ProcessDownloadedItemAsync("escape", "/downloads/Escape.vstpreset"));
        // "unknown" has no entry in the download map, so nothing is installed and the call returns
        // false.
        Assert.False(await helper.ProcessDownloadedItemAsync("unknown", "/downloads/Warm Vocal.vstpreset"));

        Assert.Equal("preset", files.File.ReadAllText("/home/user/Documents/VST3 Presets/Obvoto/Warm Vocal.vstpreset"));
        // The escaping preset lands directly in the presets folder.
        Assert.True(files.File.Exists("/home/user/Documents/VST3 Presets/Escape.vstpreset"));
        // The escaping preset's destination folder is never created.
        Assert.False(files.Directory.Exists("/home/user/Startup"));
    }

    /// <summary>
    /// Builds a download record whose destination path is the only field these checks vary. The
    /// product name and version are fixed values.
    /// </summary>
    private static MarketplaceDataStructures.DownloadInfoExt Download(string destination) => new()
    {
        DownloadInfo = new DownloadInfo { ProductName = "Vocal presets", Metadata = new DownloadMetadata { WinDestinationPath = destination } },
        VersionReformatted = "1.0.0",
    };
}
