/*
 * Supplies pure functions that turn script library item state and sort settings into text, glyphs,
 * opacity and visibility for x:Bind. Each method maps its inputs directly and looks up localized
 * strings on every call. The sort direction wording depends on the sort field, and the field
 * visibility helper builds on a single equality check.
 */
namespace Obvoto.Prompter.Ui.Converters;

using System;
using System.Globalization;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.ViewModels.ScriptLibrary;

using Microsoft.UI.Xaml;

/// <summary>
/// Provides computed bindings for script library list items and tooltips.
/// </summary>
/// <remarks>
/// These members are called by the associated <c>ScriptLibraryView.xaml</c> item template and
/// <c>ScriptLibraryToolbarView.xaml</c> sort menu through <c>x:Bind</c>.
/// </remarks>
public static class ScriptLibraryItemConverters
{
  private const string SortAscendingSegoeGlyph = "\uE70E";
  private const string SortDescendingSegoeGlyph = "\uE70D";

  /// <summary>
  /// Entries that cannot be opened are dimmed to 55% opacity instead of being hidden.
  /// </summary>
  public static double GetScriptEntryOpacity(bool canOpen) => canOpen ? 1.0 : 0.55;

  public static string GetFavoriteGlyph(bool isFavorite) => isFavorite ? "\uefc3" : "\uefc5";

  public static string GetFavoriteTooltip(bool isFavorite) => isFavorite ? LocalizedString.Get("PrompterEditor_ScriptLibrary_RemoveFromFavorites") : LocalizedString.Get("PrompterEditor_ScriptLibrary_AddToFavorites");

  /// <summary>
  /// A default timestamp yields an empty string rather than a formatted placeholder date. Otherwise
  /// the current culture's full date and short time pattern is used.
  /// </summary>
  public static string GetFullDateText(DateTimeOffset timestamp) => timestamp != default ? timestamp.ToString("f", CultureInfo.CurrentCulture) : string.Empty;
  /// <summary>
  /// Any status other than Ok uses the unavailable wording, and the file name is inserted in both
  /// cases.
  /// </summary>
  public static string GetOpenTooltip(ScriptFileStatus status, string fileName) => status is ScriptFileStatus.Ok ? string.Format(CultureInfo.CurrentCulture, LocalizedString.Get("PrompterEditor_ScriptLibrary_EditSpecificScript"), fileName) : string.Format(CultureInfo.CurrentCulture, LocalizedString.Get("PrompterEditor_ScriptLibrary_ScriptUnavailable"), fileName);
  /// <summary>
  /// Ok gives empty text, which GetStatusVisibility collapses. Unlisted statuses fall back to a
  /// generic unavailable message.
  /// </summary>
  public static string GetStatusText(ScriptFileStatus status) => status switch
  {
    ScriptFileStatus.Ok => string.Empty,
    ScriptFileStatus.FileNotFound => LocalizedString.Get("PrompterEditor_ScriptLibrary_Status_FileNotFound"),
    ScriptFileStatus.AccessDenied => LocalizedString.Get("PrompterEditor_ScriptLibrary_Status_AccessDenied"),
    _ => LocalizedString.Get("PrompterEditor_ScriptLibrary_Status_Unavailable"),
  };
  public static Visibility GetStatusVisibility(ScriptFileStatus status) => status is ScriptFileStatus.Ok ? Visibility.Collapsed : Visibility.Visible;
  public static string GetSortGlyph(bool descending) => descending ? SortDescendingSegoeGlyph : SortAscendingSegoeGlyph;

  /// <summary>
  /// Any field not listed here falls to the last-modified label.
  /// </summary>
  public static string GetSortFieldText(ScriptLibrarySortField field) => field switch
  {
    ScriptLibrarySortField.DateCreated => LocalizedString.Get("PrompterEditor_ScriptLibrary_SortField_DateCreated"),
    ScriptLibrarySortField.Name => LocalizedString.Get("PrompterEditor_ScriptLibrary_SortField_Name"),
    ScriptLibrarySortField.Location => LocalizedString.Get("PrompterEditor_ScriptLibrary_SortField_Location"),
    _ => LocalizedString.Get("PrompterEditor_ScriptLibrary_SortField_LastModified"),
  };

  /// <summary>
  /// Name and Location are described alphabetically, A to Z when ascending. Every other field is
  /// described as dates, so descending means newest first.
  /// </summary>
  public static string GetSortDirectionText(ScriptLibrarySortField field, bool isDescending) => field switch
  {
    ScriptLibrarySortField.Name or ScriptLibrarySortField.Location
      => isDescending
        ? LocalizedString.Get("PrompterEditor_ScriptLibrary_SortDirection_ZToA")
        : LocalizedString.Get("PrompterEditor_ScriptLibrary_SortDirection_AToZ"),
    _ => isDescending
      ? LocalizedString.Get("PrompterEditor_ScriptLibrary_SortDirection_NewestFirst")
      : LocalizedString.Get("PrompterEditor_ScriptLibrary_SortDirection_OldestFirst")
  };


  /// <summary>
  /// These fixed-direction wrappers let a template bind both direction labels for the current
  /// field.
  /// </summary>
  public static string GetDescendingSortDirectionText(ScriptLibrarySortField field) => GetSortDirectionText(field, isDescending: true);

  public static string GetAscendingSortDirectionText(ScriptLibrarySortField field) => GetSortDirectionText(field, isDescending: false);

  public static bool IsSortFieldSelected(ScriptLibrarySortField selectedField, ScriptLibrarySortField targetField) => selectedField == targetField;

  /// <summary>
  /// Visible only when the target matches the selected field. For example, with Name selected and a
  /// Location target, the result is Collapsed.
  /// </summary>
  public static Visibility GetSortFieldVisibility(ScriptLibrarySortField selectedField, ScriptLibrarySortField targetField) => IsSortFieldSelected(selectedField, targetField) ? Visibility.Visible : Visibility.Collapsed;
}
