/*
 * Builds the editor's localized string set by looking up one fixed resource key per property. The
 * keys are grouped by prefix: navbar, ribbon, block types, formatting, search, outline, block
 * handles, status bar and keyboard shortcuts. Every value is read when Create runs, so the
 * returned object does not follow later language changes. Create must be called again to pick up a
 * new language.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Editor;

namespace Obvoto.Prompter.Configuration;

/// <summary>
/// Adding a property to EditorStrings needs a matching assignment here and a matching resource key.
/// Without the assignment, the property keeps whatever default EditorStrings gives it.
/// </summary>
internal static class LocalizedPrompterEditorString
{
	/// <summary>
	/// A new EditorStrings is returned on each call, so the object is not shared between callers.
	/// The properties named Format are filled from keys named Format, and whatever placeholders
	/// those resources hold are passed through unchanged, because this method does no formatting
	/// itself. A null localization throws NullReferenceException on the first Get, before any
	/// property is set.
	/// </summary>
	public static EditorStrings Create(ILocalizationManager localization) => new()
	{
		OutlineOpen = localization.Get("PrompterEditor_Navbar_OutlineOpen"),
		OutlineClose = localization.Get("PrompterEditor_Navbar_OutlineClose"),
		Present = localization.Get("PrompterEditor_Navbar_Present"),
		PresentNoDevices = localization.Get("PrompterEditor_Navbar_PresentNoDevices"),
		BlockTypeMenu = localization.Get("PrompterEditor_Ribbon_BlockTypeMenu"),
		TextStyleMenu = localization.Get("PrompterEditor_Ribbon_TextStyleMenu"),
		LayoutMenu = localization.Get("PrompterEditor_Ribbon_LayoutMenu"),
		BlockTypeParagraph = localization.Get("PrompterEditor_BlockType_Paragraph"),
		BlockTypeHeading1 = localization.Get("PrompterEditor_BlockType_Heading1"),
		BlockTypeHeading2 = localization.Get("PrompterEditor_BlockType_Heading2"),
		BlockTypeHeading3 = localization.Get("PrompterEditor_BlockType_Heading3"),
		BlockTypeToggleHeading1 = localization.Get("PrompterEditor_BlockType_ToggleHeading1"),
		BlockTypeToggleHeading2 = localization.Get("PrompterEditor_BlockType_ToggleHeading2"),
		BlockTypeToggleHeading3 = localization.Get("PrompterEditor_BlockType_ToggleHeading3"),
		BlockTypeQuote = localization.Get("PrompterEditor_BlockType_Quote"),
		BlockTypeBulletList = localization.Get("PrompterEditor_BlockType_BulletList"),
		BlockTypeNumberedList = localization.Get("PrompterEditor_BlockType_NumberedList"),
		BlockTypeToggleList = localization.Get("PrompterEditor_BlockType_ToggleList"),
		BlockTypeCodeBlock = localization.Get("PrompterEditor_BlockType_CodeBlock"),
		BlockTypeDivider = localization.Get("PrompterEditor_BlockType_Divider"),
		BlockTypeTable = localization.Get("PrompterEditor_BlockType_Table"),
		Bold = localization.Get("PrompterEditor_Format_Bold"),
		Italic = localization.Get("PrompterEditor_Format_Italic"),
		Underline = localization.Get("PrompterEditor_Format_Underline"),
		Strikethrough = localization.Get("PrompterEditor_Format_Strikethrough"),
		Indent = localization.Get("PrompterEditor_Format_Indent"),
		Outdent = localization.Get("PrompterEditor_Format_Outdent"),
		InsertDivider = localization.Get("PrompterEditor_Format_InsertDivider"),
		Undo = localization.Get("PrompterEditor_Format_Undo"),
		Redo = localization.Get("PrompterEditor_Format_Redo"),
		Search = localization.Get("PrompterEditor_Search_Label"),
		SearchPlaceholder = localization.Get("PrompterEditor_Search_Placeholder"),
		SearchMatchCountFormat = localization.Get("PrompterEditor_Search_MatchCountFormat"),
		SearchNoResults = localization.Get("PrompterEditor_Search_NoResults"),
		SearchPrevious = localization.Get("PrompterEditor_Search_Previous"),
		SearchNext = localization.Get("PrompterEditor_Search_Next"),
		SearchClose = localization.Get("PrompterEditor_Search_Close"),
		OutlineTitle = localization.Get("PrompterEditor_Outline_Title"),
		OutlineHeadingDepth = localization.Get("PrompterEditor_Outline_HeadingDepth"),
		OutlineDepthH1 = localization.Get("PrompterEditor_Outline_DepthH1"),
		OutlineDepthH1H2 = localization.Get("PrompterEditor_Outline_DepthH1H2"),
		OutlineDepthH1H3 = localization.Get("PrompterEditor_Outline_DepthH1H3"),
		OutlineFilterPlaceholder = localization.Get("PrompterEditor_Outline_FilterPlaceholder"),
		OutlineClearFilter = localization.Get("PrompterEditor_Outline_ClearFilter"),
		OutlineNoResultsFormat = localization.Get("PrompterEditor_Outline_NoResultsFormat"),
		OutlineEmptyTitle = localization.Get("PrompterEditor_Outline_EmptyTitle"),
		OutlineEmptyHint = localization.Get("PrompterEditor_Outline_EmptyHint"),
		DragBlock = localization.Get("PrompterEditor_Block_Drag"),
		RemoveBlock = localization.Get("PrompterEditor_Block_Remove"),
		StatusWordsFormat = localization.Get("PrompterEditor_StatusBar_WordsFormat"),
		StatusCharactersFormat = localization.Get("PrompterEditor_StatusBar_CharactersFormat"),
		StatusBlocksFormat = localization.Get("PrompterEditor_StatusBar_BlocksFormat"),
		ReadingTimeFormat = localization.Get("PrompterEditor_StatusBar_ReadingTimeFormat"),
		ReadingTimeUnderOneMinute = localization.Get("PrompterEditor_StatusBar_ReadingTimeUnderOneMinute"),
		ShortcutCtrl = localization.Get("PrompterEditor_Shortcut_Ctrl"),
		ShortcutAlt = localization.Get("PrompterEditor_Shortcut_Alt"),
		ShortcutShift = localization.Get("PrompterEditor_Shortcut_Shift"),
		ShortcutEnter = localization.Get("PrompterEditor_Shortcut_Enter"),
		ShortcutEsc = localization.Get("PrompterEditor_Shortcut_Esc"),
		ShortcutTab = localization.Get("PrompterEditor_Shortcut_Tab"),
		TooltipWithShortcutFormat = localization.Get("PrompterEditor_Shortcut_TooltipFormat"),
	};
}
