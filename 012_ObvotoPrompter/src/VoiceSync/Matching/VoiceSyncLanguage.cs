using System;

namespace Obvoto.Prompter.VoiceSync.Matching;

/// <summary>
/// The language names voice sync passes around are the tags the speech models list ("en", "ja",
/// "de-DE", ...). The matcher and the renderer both take such a tag; a missing language becomes the
/// empty tag, which both treat as "no language-specific handling".
/// </summary>
internal static class VoiceSyncLanguage
{
	/// <summary>
	/// Trims the name and writes "_" separators as "-", so "ja_JP" and "ja-JP" give the same tag.
	/// </summary>
	public static string ToTag(string? language)
		=> string.IsNullOrWhiteSpace(language) ? string.Empty : language.Trim().Replace('_', '-');

	/// <summary>
	/// True for "ja" and any tag whose primary subtag is "ja" ("ja-JP"), in any letter case.
	/// </summary>
	public static bool IsJapanese(string? language)
	{
		var tag = ToTag(language);
		var primary = tag.AsSpan();
		var dash = primary.IndexOf('-');
		if (dash >= 0)
		{
			primary = primary[..dash];
		}

		return primary.Equals("ja", StringComparison.OrdinalIgnoreCase);
	}
}
