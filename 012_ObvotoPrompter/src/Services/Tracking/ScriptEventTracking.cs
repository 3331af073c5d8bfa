/*
 * Classifies script files and entries for telemetry and sends the import and save events. The
 * format comes from the path's extension and the origin from the entry. Each event carries a word
 * count of the markdown, and both data objects are disposed after TrackEvent returns.
 */
using Obvoto.EventTracking;
using Obvoto.Prompter.Datatypes;
using Obvoto.Studio.Common.Services;

namespace Obvoto.Prompter.Services.Tracking;

/// <summary>
/// Classifies script open/save actions for telemetry: the import format from
/// the user-chosen file's extension, and the save origin from the entry.
/// </summary>
internal static class ScriptEventTracking
{
	/// <summary>
	/// Lowercasing makes the match case-insensitive, so "Notes.MD" gives Md; a missing or unlisted
	/// extension gives Invalid.
	/// </summary>
	public static ScriptFormat GetImportFormat(string path) => Path.GetExtension(path).ToLowerInvariant() switch
	{
		".md" => ScriptFormat.Md,
		".txt" => ScriptFormat.Txt,
		".docx" => ScriptFormat.Docx,
		".rtf" => ScriptFormat.Rtf,
		".htm" or ".html" => ScriptFormat.Html,
		".odt" => ScriptFormat.Odt,
		_ => ScriptFormat.Invalid
	};

	public static ScriptOrigin GetSaveOrigin(IScriptEntry entry, bool isExternalFile)
	{
		// A non-empty ConvertedFrom wins over isExternalFile, so such an entry is Linked even when
		// external.
		if (entry is ScriptEntry { ConvertedFrom: { Length: > 0 } })
			return ScriptOrigin.Linked;

		return isExternalFile ? ScriptOrigin.Imported : ScriptOrigin.CreatedInStudio;
	}

	public static void TrackScriptImported(this IEventTrackerService eventTracker, ScriptFormat format, bool isLinked, string? markdown)
	{
		// A null markdown records a word count of -1 instead of counting.
		using var data = new ScriptImportedData
		{
			mFormat = format,
			mLinked = isLinked,
			mWordCount = markdown is null ? -1 : ScriptWordCounter.Count(markdown)
		};
		using var trackingData = EventDataFactory.ScriptImported(data);
		eventTracker.TrackEvent(trackingData);
	}

	public static void TrackScriptSaved(this IEventTrackerService eventTracker, ScriptOrigin origin, bool isNew, string markdown)
	{
		using var data = new ScriptSavedData
		{
			mOrigin = origin,
			mIsNew = isNew,
			mWordCount = ScriptWordCounter.Count(markdown)
		};
		using var trackingData = EventDataFactory.ScriptSaved(data);
		eventTracker.TrackEvent(trackingData);
	}
}
