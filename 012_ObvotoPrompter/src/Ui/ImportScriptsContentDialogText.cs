/*
 * Static helpers turn the import dialog's state into display text, with every string looked up by
 * resource key through LocalizedString. The footer button text depends on whether results are
 * showing and whether an import is running. The progress summary and the ImportedCopy status fill
 * localized format strings using the current culture. The detail text and HasResultDetailText
 * share one condition, so they agree on which items carry a detail line.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using System.Globalization;
using Obvoto.Prompter.ViewModels.Dialogs;

namespace Obvoto.Prompter.Ui;

internal static class ImportScriptsContentDialogText
{
    public static string GetFooterButtonText(bool isResultsStateVisible, bool isImporting)
    {
        // Before the results state is visible no localized lookup is made at all.
        if (!isResultsStateVisible)
        {
            return string.Empty;
        }

        // A running import yields the Cancel text and a finished one the Done text.
        return LocalizedString.Get(isImporting
            ? "PrompterEditor_ImportScripts_FooterButton_Cancel"
            : "PrompterEditor_ImportScripts_FooterButton_Done");
    }

    /// <summary>
    /// For example, 3 and 10 fill the resource's first and second placeholders in that order.
    /// </summary>
    public static string GetProgressSummary(int importedCount, int totalCount)
        => string.Format(
            CultureInfo.CurrentCulture,
            LocalizedString.Get("PrompterEditor_ImportScripts_ProgressSummary"),
            importedCount,
            totalCount);

    /// <summary>
    /// Only ImportedCopy takes an argument, the library location name; any state not listed maps to
    /// an empty string.
    /// </summary>
    public static string GetResultStatusText(ImportScriptResultItemViewModel item)
        => item.State switch
        {
            ImportScriptResultState.PendingCopy => LocalizedString.Get("PrompterEditor_ImportScripts_Status_PendingCopy"),
            ImportScriptResultState.PendingLink => LocalizedString.Get("PrompterEditor_ImportScripts_Status_PendingLink"),
            ImportScriptResultState.Failed => LocalizedString.Get("PrompterEditor_ImportScripts_Status_Failed"),
            ImportScriptResultState.ImportedCopy => string.Format(
                CultureInfo.CurrentCulture,
                LocalizedString.Get("PrompterEditor_ImportScripts_Status_ImportedCopy"),
                GetLibraryLocationDisplayName(item.LibraryLocationName)),
            ImportScriptResultState.LinkedOriginal => LocalizedString.Get("PrompterEditor_ImportScripts_Status_LinkedOriginal"),
            _ => string.Empty
        };

    public static string GetResultDetailText(ImportScriptResultItemViewModel item)
        => item.State == ImportScriptResultState.LinkedOriginal
            ? item.FilePath
            : string.Empty;

    /// <summary>
    /// Keep this condition identical to GetResultDetailText's, or the flag and the text will
    /// disagree.
    /// </summary>
    public static bool HasResultDetailText(ImportScriptResultItemViewModel item)
        => item.State == ImportScriptResultState.LinkedOriginal;

    /// <summary>
    /// Null, empty or whitespace-only names such as "  " fall back to the default label; any other
    /// name passes through untrimmed.
    /// </summary>
    private static string GetLibraryLocationDisplayName(string? libraryLocationName)
        => string.IsNullOrWhiteSpace(libraryLocationName)
            ? LocalizedString.Get("PrompterEditor_ImportScripts_LibraryLocation_Default")
            : libraryLocationName;
}
