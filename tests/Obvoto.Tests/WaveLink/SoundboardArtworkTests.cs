/*
 * Checks the crop square's geometry against a 400 by 300 image with plain numeric cases, then
 * drives the emoji picker view model and its catalog over a settings service on a mock file
 * system. The recent-picks list is the shared state: the picker's recent tab and a catalog built
 * on a later settings service both read what MarkUsed stored.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// A pad's artwork is an image cropped to a square that stays inside the image, or an emoji from the picker, which
// searches the bundled list by the start of each word and keeps the last sixteen picks, newest first, across starts.
public class SoundboardArtworkTests
{
	[Fact]
	public void Crop_StartsCentred_StaysInsideTheImage_AndAHandleKeepsTheOppositeCorner()
	{
		// The side is the shorter image edge, 300, centred along the longer one: x is (400 - 300)
		// / 2 = 50.
		var start = CropGeometry.Initial(400, 300);
		Assert.Equal(new CropSquare(50, 0, 300), start);
		// Moving by (80, -20) would give (130, -20); x is held at 400 - 300 = 100 and y at 0, so
		// the square stays inside the image.
		Assert.Equal(new CropSquare(100, 0, 300), CropGeometry.Move(start, 80, -20, 400, 300));

		// The larger pointer distance sets the size; dragged past the anchor the square keeps the minimum size.
		Assert.Equal(new CropSquare(230, 180, 120), CropGeometry.ResizeFromHandle(start, CropHandle.TopLeft, 250, 180, 400, 300));
		// Past the anchor the side falls to 30, laid up and to the left of (350, 300).
		Assert.Equal(new CropSquare(320, 270, 30), CropGeometry.ResizeFromHandle(start, CropHandle.TopLeft, 400, 310, 400, 300));
		// A right-edge drag out to x = 500 leaves the full-height square unchanged.
		Assert.Equal(new CropSquare(50, 0, 300), CropGeometry.ResizeFromHandle(start, CropHandle.Right, 500, 150, 400, 300));

		// With a tolerance of 5, (52, 2) is within reach of the corner at (50, 0), (200, 1) only
		// of the top edge, and (10, 10) lies left of the square, so nothing is hit.
		Assert.Equal(CropHandle.TopLeft, CropGeometry.HitTest(start, 52, 2, 5));
		Assert.Equal(CropHandle.Top, CropGeometry.HitTest(start, 200, 1, 5));
		Assert.Equal(CropHandle.Inside, CropGeometry.HitTest(start, 200, 150, 5));
		Assert.Equal(CropHandle.None, CropGeometry.HitTest(start, 10, 10, 5));
	}

	[Fact]
	public async Task EmojiPicker_MatchesEveryQueryWordByItsStart_AndAPickOpensTheRecentTab()
	{
		using var settings = new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
		var picker = new EmojiPickerViewModel(new EmojiCatalog(settings));
		picker.Attach();
		await picker.LoadAsync();
		Assert.False(picker.Tabs.Any(tab => tab.IsRecent));

		// Words match by their start in any case, so "face JOY" finds one emoji, while "ace",
		// which starts no word, finds none.
		picker.SearchText = "face JOY";
		Assert.Equal(["😂"], picker.Sections.Single().Items.Select(item => item.Emoji));
		picker.SearchText = "mic";
		Assert.Equal(["🎤"], picker.Sections.Single().Items.Select(item => item.Emoji));
		picker.SearchText = "ace";
		Assert.True(picker.IsSearching && picker.HasNoResults);

		picker.Pick("🎤");
		picker.ActivateTab(picker.Tabs[0]);
		Assert.True(picker.Tabs[0].IsRecent && picker.Tabs[0].IsActive);
		Assert.Equal(["🎤"], picker.SectionFor(picker.Tabs[0]).Items.Select(item => item.Emoji));
		// After the tab is activated, Sections holds ten sections instead of the single search
		// section.
		Assert.Equal(10, picker.Sections.Count);
	}

	[Fact]
	public void RecentEmoji_KeepTheLastSixteenPicks_NewestFirst_AcrossStarts()
	{
		var files = new MockFileSystem();
		using (var settings = new SettingsService(files, "/appdata/settings.json", NullLogger<SettingsService>.Instance))
		{
			var catalog = new EmojiCatalog(settings);
			var changes = 0;
			catalog.RecentlyUsedChanged += (_, _) => changes++;
			for (var i = 0; i < 20; i++)
			{
				// Twenty picks from U+1F600 to U+1F613; only the last sixteen, U+1F613 down to
				// U+1F604, are kept.
				catalog.MarkUsed(char.ConvertFromUtf32(0x1F600 + i));
			}

			// U+1F605 is already in the list, so it moves to the front and the count stays at
			// sixteen; the empty string is ignored, which is why 21 changes are seen and not 22.
			catalog.MarkUsed("😅");
			catalog.MarkUsed("");
			Assert.Equal(21, changes);
		}

		using var restarted = new SettingsService(files, "/appdata/settings.json", NullLogger<SettingsService>.Instance);
		var recent = new EmojiCatalog(restarted).RecentlyUsed;
		Assert.Equal(16, recent.Count);
		Assert.Equal(["😅", char.ConvertFromUtf32(0x1F613), char.ConvertFromUtf32(0x1F612)], recent.Take(3));
		Assert.Equal(char.ConvertFromUtf32(0x1F604), recent[^1]);
	}
}
