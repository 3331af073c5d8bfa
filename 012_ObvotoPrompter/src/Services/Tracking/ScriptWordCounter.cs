namespace Obvoto.Prompter.Services.Tracking;

/// <summary>
/// Counts words for the script open/save events. Text is full markdown, a
/// formatted RTF file starts <c>{\rtf1\ansi\...</c> and an odt file starts
/// with its zip header, so a token counts as a word only if it contains a
/// letter or digit — punctuation-only tokens are formatting debris, not words.
/// </summary>
internal static class ScriptWordCounter
{
	public static int Count(string markdown)
	{
		// A null separator splits on whitespace, and empty entries are dropped. For example, "#
		// Hello -- world" gives 2, and "" gives 0.
		return markdown
			.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries)
			.Count(token => token.Any(char.IsLetterOrDigit));
	}
}
