/*
 * Turns an import result state into localized status text, optional detail text and that detail's
 * visibility for each import row. The detail text and its visibility both depend only on the
 * linked-original state. A change to one must be matched in the other, or a row could show an
 * empty detail or hide a real one.
 */
namespace Obvoto.Prompter.Ui.Converters;

using System.Globalization;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.ViewModels.Dialogs;

using Microsoft.UI.Xaml;

/// <summary>
/// Provides localized text for an <see cref="ImportScriptResultState"/> value.
/// </summary>
/// <remarks>
/// The result record owns each row's state and data while this presenter keeps the display wording in one
/// place.
/// </remarks>
internal static class ImportScriptResultPresenter
{
  /// <summary>
  /// A state not listed here yields an empty string rather than throwing. Only the imported-copy
  /// text is formatted, with the library location name in its placeholder.
  /// </summary>
  public static string GetStatusText(ImportScriptResultState state, string? libraryLocationName) => state switch
  {
    ImportScriptResultState.PendingCopy => LocalizedString.Get("PrompterEditor_ImportScripts_Status_PendingCopy"),
    ImportScriptResultState.PendingLink => LocalizedString.Get("PrompterEditor_ImportScripts_Status_PendingLink"),
    ImportScriptResultState.Failed => LocalizedString.Get("PrompterEditor_ImportScripts_Status_Failed"),
    ImportScriptResultState.ImportedCopy => string.Format(
      CultureInfo.CurrentCulture,
      LocalizedString.Get("PrompterEditor_ImportScripts_Status_ImportedCopy"),
      GetLibraryLocationDisplayName(libraryLocationName)),
    ImportScriptResultState.LinkedOriginal => LocalizedString.Get("PrompterEditor_ImportScripts_Status_LinkedOriginal"),
    _ => string.Empty
  };

  public static string GetDetailText(ImportScriptResultState state, string? filePath) => state == ImportScriptResultState.LinkedOriginal ? filePath! : string.Empty;

  public static Visibility HasDetailText(ImportScriptResultState state, string? filePath) => state == ImportScriptResultState.LinkedOriginal ? Visibility.Visible : Visibility.Collapsed;

  /// <summary>
  /// A null, empty or whitespace-only name falls back to the default location label.
  /// </summary>
  private static string GetLibraryLocationDisplayName(string? libraryLocationName)
  {
    if (!string.IsNullOrWhiteSpace(libraryLocationName))
      return libraryLocationName;

    return LocalizedString.Get("PrompterEditor_ImportScripts_LibraryLocation_Default");
  }
}
