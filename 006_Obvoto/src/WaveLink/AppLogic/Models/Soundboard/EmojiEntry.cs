namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>One picker entry: the glyph, its display name, its category and search keywords.</summary>
public sealed record EmojiEntry(string Emoji, string Name, EmojiGroup Group, IReadOnlyList<string> Keywords) { }
