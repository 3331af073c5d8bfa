using System.IO.Compression;
using System.Text.Json.Nodes;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.StreamDeck;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// W8: random play shuffles each scope without repeats; a pad exports as a Stream Deck action file.
public class SoundboardTests
{
	[Fact]
	public void Shuffle_PlaysEverySoundOnceBeforeRepeating()
	{
		var shuffle = new SoundboardShuffle(new Random(7));
		var sounds = Enumerable.Range(0, 5).Select(_ => Guid.NewGuid()).ToList();
		var scope = SoundboardShuffleScope.All;

		var firstRound = Enumerable.Range(0, 5).Select(_ => shuffle.Next(scope, sounds)!.Value).ToList();
		var nextPick = shuffle.Next(scope, sounds);

		Assert.Equal(sounds.OrderBy(id => id), firstRound.OrderBy(id => id));
		// Across the round boundary the last sound does not come straight back.
		Assert.NotEqual(firstRound[^1], nextPick);
		Assert.Null(shuffle.Next(scope, []));
	}

	[Fact]
	public void Shuffle_ScopesKeepTheirOwnRounds()
	{
		var shuffle = new SoundboardShuffle(new Random(1));
		var sounds = new List<Guid> { Guid.NewGuid(), Guid.NewGuid() };
		var category = SoundboardShuffleScope.Category(Guid.NewGuid());

		var first = shuffle.Next(SoundboardShuffleScope.All, sounds);
		var other = shuffle.Next(SoundboardShuffleScope.All, sounds);
		var inCategory = new[] { shuffle.Next(category, sounds), shuffle.Next(category, sounds) };

		Assert.NotEqual(first, other);
		Assert.Equal(sounds.OrderBy(id => id), inCategory.Select(id => id!.Value).OrderBy(id => id));
	}

	[Fact]
	public void StreamDeckExport_WritesTheActionAtTheFirstKey()
	{
		var directory = Path.Combine(Path.GetTempPath(), "wavelink-tests-" + Guid.NewGuid());
		try
		{
			var action = new StreamDeckActionDefinition
			{
				ActionUuid = "com.example.wavelink.sound",
				PluginUuid = "com.example.wavelink",
				PluginName = "Wave Link",
				ActionName = "Play Sound",
				Settings = new Dictionary<string, string> { ["soundId"] = "42" },
			};

			var path = new StreamDeckActionFileWriter().Write(action, directory, "Air/horn");

			Assert.Equal(Path.Combine(directory, "Airhorn.streamDeckAction"), path);
			using var archive = ZipFile.OpenRead(path);
			var page = archive.Entries.Select(entry => JsonNode.Parse(new StreamReader(entry.Open()).ReadToEnd())!)
				.Single(node => node["Controllers"]?[0]?["Actions"] is JsonObject);
			var key = page["Controllers"]![0]!["Actions"]!["0,0"]!;
			Assert.Equal("com.example.wavelink.sound", (string?)key["UUID"]);
			Assert.Equal("42", (string?)key["Settings"]!["soundId"]);
			Assert.Equal("com.example.wavelink", (string?)JsonNode.Parse(new StreamReader(archive.GetEntry("package.json")!.Open()).ReadToEnd())!["RequiredPlugins"]![0]);
		}
		finally
		{
			if (Directory.Exists(directory))
			{
				Directory.Delete(directory, recursive: true);
			}
		}
	}
}
