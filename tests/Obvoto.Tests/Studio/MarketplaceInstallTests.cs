/*
 * Tests the static parsers in MarketplaceInstallLink on inputs they should accept and inputs they
 * should refuse. It then builds MarketplaceInstallHandler over substitutes and an in-memory file
 * system and feeds it several files. Only the small file holding the known variant should open the
 * virtual prompter, refresh entitlements, and raise UpgradeLaunched on the real
 * MarketplaceUpgradeLauncher.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Entitlements;
using Obvoto.Studio.Marketplace;
using Xunit;

namespace Obvoto.Tests.Studio;

// A marketplace install reaches Studio as obvoto-studio://virtual/install/<variant> or as a file holding the
// variant; the variant names the feature to open, and what was bought is then looked up, never granted here.
public class MarketplaceInstallTests
{
	/// <summary>
	/// Lower-case, hyphenated GUID text; both parsers are expected to return the variant in exactly
	/// this form.
	/// </summary>
	private const string Variant = "0f8fad5b-d9cb-469f-a165-70867728950e";

	[Fact]
	public void InstallLinksAndFiles_GiveTheVariant_AndAnythingElseIsRefused()
	{
		// An upper-case host and GUID, plus a trailing slash, are still accepted, and the result
		// comes back lower-cased as Variant.
		Assert.True(MarketplaceInstallLink.TryGetVariantId(new Uri("obvoto-studio://VIRTUAL/install/0F8FAD5B-D9CB-469F-A165-70867728950E/"), out var fromLink));
		Assert.Equal(Variant, fromLink);
		// A byte-order mark, a leading space and a trailing CRLF around the variant are stripped.
		Assert.True(MarketplaceInstallLink.TryParseFileContent($"\uFEFF {Variant}\r\n", out var fromFile));
		Assert.Equal(Variant, fromFile);

		// Refused inputs: a GUID without hyphens, an extra path segment, a missing "virtual" host,
		// a relative URI, and a file holding a whole link instead of the bare variant.
		Assert.False(MarketplaceInstallLink.TryGetVariantId(new Uri("obvoto-studio://virtual/install/0f8fad5bd9cb469fa16570867728950e"), out _));
		Assert.False(MarketplaceInstallLink.TryGetVariantId(new Uri($"obvoto-studio://virtual/install/{Variant}/again"), out _));
		Assert.False(MarketplaceInstallLink.TryGetVariantId(new Uri($"obvoto-studio://install/{Variant}"), out _));
		Assert.False(MarketplaceInstallLink.TryGetVariantId(new Uri($"/virtual/install/{Variant}", UriKind.Relative), out _));
		Assert.False(MarketplaceInstallLink.TryParseFileContent($"obvoto-studio://virtual/install/{Variant}", out _));
	}

	[Fact]
	public async Task AnInstallFile_OpensTheVirtualPrompterAndLooksUpThePurchase_OnlyForAKnownVariantInASmallFile()
	{
		var products = Substitute.For<IFeatureProductProvider>();
		// Only "prompter.virtual" maps to Variant, so a random GUID matches no feature.
		products.GetVariantId("prompter.virtual").Returns(Variant);
		var marketplace = Substitute.For<IBasicMarketplace>();
		// The handler sees a signed-in member.
		marketplace.Users.IsLogged().Returns(true);
		var entitlements = Substitute.For<IFeatureEntitlementService>();
		var prompters = Substitute.For<IVirtualPrompterCreator>();
		var upgrades = new MarketplaceUpgradeLauncher(products, marketplace, Substitute.For<ILauncherWrapper>(), Substitute.For<IObvotoLinkService>(), NullLogger<MarketplaceUpgradeLauncher>.Instance);
		var expected = new List<string>();
		// Collects the feature ids the handler reports through the launcher's event.
		upgrades.UpgradeLaunched += (_, featureId) => expected.Add(featureId);
		var files = new MockFileSystem(new Dictionary<string, MockFileData>
		{
			["/downloads/prompter.obvotoinstall"] = new(Variant),
			["/downloads/other.obvotoinstall"] = new(Guid.NewGuid().ToString()),
			["/downloads/large.obvotoinstall"] = new(Variant + new string(' ', 2000)),
		});
		var handler = new MarketplaceInstallHandler(StudioEntitlementServiceCollectionExtensions.CreateConfiguration(), products, entitlements, upgrades, marketplace, null!, prompters, files, NullLogger<MarketplaceInstallHandler>.Instance);

		// The refusals come first, so the single show and single refresh below can only come from
		// the valid file.
		Assert.False(await handler.TryHandleFileAsync("/downloads/large.obvotoinstall"));
		Assert.False(await handler.TryHandleFileAsync("/downloads/other.obvotoinstall"));
		Assert.False(await handler.TryHandleFileAsync("/downloads/missing.obvotoinstall"));
		await prompters.DidNotReceive().ShowVirtualPrompterAsync();

		Assert.True(await handler.TryHandleFileAsync("/downloads/prompter.obvotoinstall"));
		await prompters.Received(1).ShowVirtualPrompterAsync();
		// The purchase is looked up by refreshing entitlements; nothing is granted directly.
		await entitlements.Received(1).RefreshAsync(Arg.Any<CancellationToken>());
		Assert.Equal(["prompter.virtual"], expected);
	}
}
