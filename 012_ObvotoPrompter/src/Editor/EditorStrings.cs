using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

/// <summary>
/// Localized strings for the editor canvas.
/// Provides block type labels, formatting tooltips, search bar text,
/// outline panel text, status bar formats and keyboard shortcut hints.
/// </summary>
public record EditorStrings
{
	/// <summary>
	/// Tooltip or label for opening the outline panel.
	/// </summary>
	[JsonPropertyName("outlineOpen")]
	public string OutlineOpen { get; init; } = "";

	/// <summary>
	/// Tooltip or label for closing the outline panel.
	/// </summary>
	[JsonPropertyName("outlineClose")]
	public string OutlineClose { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the present action.
	/// </summary>
	[JsonPropertyName("present")]
	public string Present { get; init; } = "";

	/// <summary>
	/// Text shown for the present action when no devices are available.
	/// </summary>
	[JsonPropertyName("presentNoDevices")]
	public string PresentNoDevices { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the block type menu trigger.
	/// </summary>
	[JsonPropertyName("blockTypeMenu")]
	public string BlockTypeMenu { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the text style menu trigger.
	/// </summary>
	[JsonPropertyName("textStyleMenu")]
	public string TextStyleMenu { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the layout menu trigger.
	/// </summary>
	[JsonPropertyName("layoutMenu")]
	public string LayoutMenu { get; init; } = "";

	/// <summary>
	/// Display label for the paragraph block type.
	/// </summary>
	[JsonPropertyName("blockTypeParagraph")]
	public string BlockTypeParagraph { get; init; } = "";

	/// <summary>
	/// Display label for the heading 1 block type.
	/// </summary>
	[JsonPropertyName("blockTypeHeading1")]
	public string BlockTypeHeading1 { get; init; } = "";

	/// <summary>
	/// Display label for the heading 2 block type.
	/// </summary>
	[JsonPropertyName("blockTypeHeading2")]
	public string BlockTypeHeading2 { get; init; } = "";

	/// <summary>
	/// Display label for the heading 3 block type.
	/// </summary>
	[JsonPropertyName("blockTypeHeading3")]
	public string BlockTypeHeading3 { get; init; } = "";

	/// <summary>
	/// Display label for the toggle heading 1 block type.
	/// </summary>
	[JsonPropertyName("blockTypeToggleHeading1")]
	public string BlockTypeToggleHeading1 { get; init; } = "";

	/// <summary>
	/// Display label for the toggle heading 2 block type.
	/// </summary>
	[JsonPropertyName("blockTypeToggleHeading2")]
	public string BlockTypeToggleHeading2 { get; init; } = "";

	/// <summary>
	/// Display label for the toggle heading 3 block type.
	/// </summary>
	[JsonPropertyName("blockTypeToggleHeading3")]
	public string BlockTypeToggleHeading3 { get; init; } = "";

	/// <summary>
	/// Display label for the quote block type.
	/// </summary>
	[JsonPropertyName("blockTypeQuote")]
	public string BlockTypeQuote { get; init; } = "";

	/// <summary>
	/// Display label for the bullet list block type.
	/// </summary>
	[JsonPropertyName("blockTypeBulletList")]
	public string BlockTypeBulletList { get; init; } = "";

	/// <summary>
	/// Display label for the numbered list block type.
	/// </summary>
	[JsonPropertyName("blockTypeNumberedList")]
	public string BlockTypeNumberedList { get; init; } = "";

	/// <summary>
	/// Display label for the toggle list block type.
	/// </summary>
	[JsonPropertyName("blockTypeToggleList")]
	public string BlockTypeToggleList { get; init; } = "";

	/// <summary>
	/// Display label for the code block block type.
	/// </summary>
	[JsonPropertyName("blockTypeCodeBlock")]
	public string BlockTypeCodeBlock { get; init; } = "";

	/// <summary>
	/// Display label for the divider block type.
	/// </summary>
	[JsonPropertyName("blockTypeDivider")]
	public string BlockTypeDivider { get; init; } = "";

	/// <summary>
	/// Display label for the table block type.
	/// </summary>
	[JsonPropertyName("blockTypeTable")]
	public string BlockTypeTable { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the bold formatting action.
	/// </summary>
	[JsonPropertyName("bold")]
	public string Bold { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the italic formatting action.
	/// </summary>
	[JsonPropertyName("italic")]
	public string Italic { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the underline formatting action.
	/// </summary>
	[JsonPropertyName("underline")]
	public string Underline { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the strikethrough formatting action.
	/// </summary>
	[JsonPropertyName("strikethrough")]
	public string Strikethrough { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the indent action.
	/// </summary>
	[JsonPropertyName("indent")]
	public string Indent { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the outdent action.
	/// </summary>
	[JsonPropertyName("outdent")]
	public string Outdent { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the insert divider action.
	/// </summary>
	[JsonPropertyName("insertDivider")]
	public string InsertDivider { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the undo action.
	/// </summary>
	[JsonPropertyName("undo")]
	public string Undo { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the redo action.
	/// </summary>
	[JsonPropertyName("redo")]
	public string Redo { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the search action.
	/// </summary>
	[JsonPropertyName("search")]
	public string Search { get; init; } = "";

	/// <summary>
	/// Placeholder text for the search input field.
	/// </summary>
	[JsonPropertyName("searchPlaceholder")]
	public string SearchPlaceholder { get; init; } = "";

	/// <summary>
	/// Format string for the match count display.
	/// </summary>
	[JsonPropertyName("searchMatchCountFormat")]
	public string SearchMatchCountFormat { get; init; } = "";

	/// <summary>
	/// Text displayed when no search matches are found.
	/// </summary>
	[JsonPropertyName("searchNoResults")]
	public string SearchNoResults { get; init; } = "";

	/// <summary>
	/// Tooltip for the previous match navigation button.
	/// </summary>
	[JsonPropertyName("searchPrevious")]
	public string SearchPrevious { get; init; } = "";

	/// <summary>
	/// Tooltip for the next match navigation button.
	/// </summary>
	[JsonPropertyName("searchNext")]
	public string SearchNext { get; init; } = "";

	/// <summary>
	/// Tooltip for the close search button.
	/// </summary>
	[JsonPropertyName("searchClose")]
	public string SearchClose { get; init; } = "";

	/// <summary>
	/// Title of the outline panel.
	/// </summary>
	[JsonPropertyName("outlineTitle")]
	public string OutlineTitle { get; init; } = "";

	/// <summary>
	/// Label for the outline heading depth selector.
	/// </summary>
	[JsonPropertyName("outlineHeadingDepth")]
	public string OutlineHeadingDepth { get; init; } = "";

	/// <summary>
	/// Label for the outline depth showing heading 1 only.
	/// </summary>
	[JsonPropertyName("outlineDepthH1")]
	public string OutlineDepthH1 { get; init; } = "";

	/// <summary>
	/// Label for the outline depth showing headings 1 and 2.
	/// </summary>
	[JsonPropertyName("outlineDepthH1H2")]
	public string OutlineDepthH1H2 { get; init; } = "";

	/// <summary>
	/// Label for the outline depth showing headings 1 to 3.
	/// </summary>
	[JsonPropertyName("outlineDepthH1H3")]
	public string OutlineDepthH1H3 { get; init; } = "";

	/// <summary>
	/// Placeholder text for the outline filter field.
	/// </summary>
	[JsonPropertyName("outlineFilterPlaceholder")]
	public string OutlineFilterPlaceholder { get; init; } = "";

	/// <summary>
	/// Tooltip for the clear outline filter button.
	/// </summary>
	[JsonPropertyName("outlineClearFilter")]
	public string OutlineClearFilter { get; init; } = "";

	/// <summary>
	/// Format string shown when the outline filter has no results.
	/// </summary>
	[JsonPropertyName("outlineNoResultsFormat")]
	public string OutlineNoResultsFormat { get; init; } = "";

	/// <summary>
	/// Title shown when the outline is empty.
	/// </summary>
	[JsonPropertyName("outlineEmptyTitle")]
	public string OutlineEmptyTitle { get; init; } = "";

	/// <summary>
	/// Hint shown when the outline is empty.
	/// </summary>
	[JsonPropertyName("outlineEmptyHint")]
	public string OutlineEmptyHint { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the drag block handle.
	/// </summary>
	[JsonPropertyName("dragBlock")]
	public string DragBlock { get; init; } = "";

	/// <summary>
	/// Tooltip or label for the remove block action.
	/// </summary>
	[JsonPropertyName("removeBlock")]
	public string RemoveBlock { get; init; } = "";

	/// <summary>
	/// Format string for the word count in the status bar.
	/// </summary>
	[JsonPropertyName("statusWordsFormat")]
	public string StatusWordsFormat { get; init; } = "";

	/// <summary>
	/// Format string for the character count in the status bar.
	/// </summary>
	[JsonPropertyName("statusCharactersFormat")]
	public string StatusCharactersFormat { get; init; } = "";

	/// <summary>
	/// Format string for the block count in the status bar.
	/// </summary>
	[JsonPropertyName("statusBlocksFormat")]
	public string StatusBlocksFormat { get; init; } = "";

	/// <summary>
	/// Format string for the reading time display.
	/// </summary>
	[JsonPropertyName("readingTimeFormat")]
	public string ReadingTimeFormat { get; init; } = "";

	/// <summary>
	/// Text displayed when the reading time is under one minute.
	/// </summary>
	[JsonPropertyName("readingTimeUnderOneMinute")]
	public string ReadingTimeUnderOneMinute { get; init; } = "";

	/// <summary>
	/// Display name of the Ctrl key in shortcut hints.
	/// </summary>
	[JsonPropertyName("shortcutCtrl")]
	public string ShortcutCtrl { get; init; } = "";

	/// <summary>
	/// Display name of the Alt key in shortcut hints.
	/// </summary>
	[JsonPropertyName("shortcutAlt")]
	public string ShortcutAlt { get; init; } = "";

	/// <summary>
	/// Display name of the Shift key in shortcut hints.
	/// </summary>
	[JsonPropertyName("shortcutShift")]
	public string ShortcutShift { get; init; } = "";

	/// <summary>
	/// Display name of the Enter key in shortcut hints.
	/// </summary>
	[JsonPropertyName("shortcutEnter")]
	public string ShortcutEnter { get; init; } = "";

	/// <summary>
	/// Display name of the Esc key in shortcut hints.
	/// </summary>
	[JsonPropertyName("shortcutEsc")]
	public string ShortcutEsc { get; init; } = "";

	/// <summary>
	/// Display name of the Tab key in shortcut hints.
	/// </summary>
	[JsonPropertyName("shortcutTab")]
	public string ShortcutTab { get; init; } = "";

	/// <summary>
	/// Format string for a tooltip combined with its keyboard shortcut.
	/// </summary>
	[JsonPropertyName("tooltipWithShortcutFormat")]
	public string TooltipWithShortcutFormat { get; init; } = "";
}
