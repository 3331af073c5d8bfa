using System;
using System.Collections;
using System.Collections.Generic;

namespace Obvoto.Prompter.ViewModels.ScriptLibrary;

/// <summary>
/// Provides deterministic sorting for script entry view-models based on the active sort mode.
/// </summary>
internal sealed class ScriptEntryViewModelComparer : IComparer<ScriptEntryViewModel>
{
    /// <summary>
    /// Default comparer used for non-string sort values.
    /// </summary>
    private static readonly System.Collections.IComparer DefaultSortComparer = Comparer.Default;
    
    /// <summary>
    /// Comparer instance used when case-insensitive string comparison is desired.
    /// </summary>    
    private static readonly System.Collections.IComparer StringSortComparer = StringComparer.CurrentCultureIgnoreCase;

    /// <summary>
    /// The active sort field.
    /// </summary>
    private readonly ScriptLibrarySortField _sortField;
    
    /// <summary>
    /// Indicates whether the primary sort key should be descending.
    /// </summary>
    private readonly bool _primaryDescending;

    /// <summary>
    /// Initializes a new <see cref="ScriptEntryViewModelComparer"/> instance.
    /// </summary>
    /// <param name="sortField">The sort field to apply.</param>
    /// <param name="descending">Indicates whether the primary sort key should be descending.</param>
    public ScriptEntryViewModelComparer(ScriptLibrarySortField sortField, bool descending)
    {
        _sortField = NormalizeSortField(sortField);
        _primaryDescending = descending;
    }
    
    /// <summary>
    /// Returns the sort field to apply.
    /// </summary>
    /// <param name="sortField">The requested sort field.</param>
    /// <returns>The normalized sort field.</returns>
    public static ScriptLibrarySortField NormalizeSortField(ScriptLibrarySortField sortField)
    {
        return sortField;
    }

    /// <summary>
    /// Compares two script entry view-models.
    /// </summary>
    /// <param name="left">The left-hand view-model.</param>
    /// <param name="right">The right-hand view-model.</param>
    /// <returns>
    /// Less than zero when <paramref name="left"/> precedes <paramref name="right"/>;
    /// zero when both are considered equal for ordering purposes;
    /// greater than zero when <paramref name="left"/> follows <paramref name="right"/>.
    /// </returns>
    public int Compare(ScriptEntryViewModel? left, ScriptEntryViewModel? right)
    {
        if (ReferenceEquals(left, right))
            return 0;

        // A null item sorts before any non-null item, and this is not reversed by the descending
        // flag.
        if (left is null)
            return -1;

        if (right is null)
            return 1;

        var leftKey = CreateSortKey(left);
        var rightKey = CreateSortKey(right);

        // Only the primary key follows the requested direction; the secondary key has its own
        // fixed direction.
        int comparison = CompareValues(leftKey.Primary, rightKey.Primary, GetPrimaryComparer(), _primaryDescending);
        if (comparison != 0)
            return comparison;

        comparison = CompareValues(leftKey.Secondary, rightKey.Secondary, GetSecondaryComparer(), GetSecondaryDescending());
        if (comparison != 0)
            return comparison;

        // The final ordinal Guid comparison gives distinct entries a fixed order even when both
        // keys tie, keeping the sort deterministic.
        return StringComparer.Ordinal.Compare(leftKey.Guid, rightKey.Guid);
    }

    /// <summary>
    /// Creates the comparison key used for the current sort mode.
    /// </summary>
    /// <param name="item">The script entry view-model.</param>
    /// <returns>The sort key associated with the view-model.</returns>
    private ScriptLibrarySortKey CreateSortKey(ScriptEntryViewModel item)
    {
        // Boxes each key part as object so one non-generic comparer can handle bool,
        // DateTimeOffset and string; the two parts of a key must be of a type the chosen comparer
        // accepts.
        return _sortField switch
        {
            ScriptLibrarySortField.Favorites => new ScriptLibrarySortKey(item.IsFavorite, item.LastModified, item.Guid),
            ScriptLibrarySortField.Name => new ScriptLibrarySortKey(item.FriendlyName, item.LastModified, item.Guid),
            ScriptLibrarySortField.DateCreated => new ScriptLibrarySortKey(item.CreatedAt, item.FriendlyName, item.Guid),
            ScriptLibrarySortField.Location => new ScriptLibrarySortKey(item.LocationSortKey, item.FriendlyName, item.Guid),
            _ => new ScriptLibrarySortKey(item.LastModified, item.FriendlyName, item.Guid)
        };
    }

    /// <summary>
    /// Returns the comparer used for the primary sort key.
    /// </summary>
    /// <returns>The primary comparer.</returns>
    private IComparer GetPrimaryComparer()
    {
        return _sortField switch
        {
            ScriptLibrarySortField.Name or ScriptLibrarySortField.Location => StringSortComparer,
            _ => DefaultSortComparer
        };
    }

    /// <summary>
    /// Returns the comparer used for the secondary sort key.
    /// </summary>
    /// <returns>The secondary comparer.</returns>
    private System.Collections.IComparer GetSecondaryComparer()
    {
        return _sortField switch
        {
            ScriptLibrarySortField.Favorites or ScriptLibrarySortField.Name => DefaultSortComparer,
            _ => StringSortComparer
        };
    }

    /// <summary>
    /// Indicates whether the secondary sort key should be descending.
    /// Secondary sort keys always fall back to descending semantics when a fallback timestamp exists.
    /// </summary>
    /// <returns><see langword="true"/> when the secondary sort key should be descending.</returns>
    private bool GetSecondaryDescending()
    {
        return _sortField switch
        {
            ScriptLibrarySortField.Favorites or ScriptLibrarySortField.Name => true,
            _ => false
        };
    }

    /// <summary>
    /// Compares two values with an optional descending flag.
    /// </summary>
    /// <param name="left">The left-hand value.</param>
    /// <param name="right">The right-hand value.</param>
    /// <param name="comparer">The comparer to evaluate both values with.</param>
    /// <param name="descending">Indicates whether the outcome should be reversed.</param>
    /// <returns>The sign of the comparison result.</returns>
    private static int CompareValues(object? left, object? right, IComparer comparer, bool descending)
    {
        int comparisonResult = comparer.Compare(left, right);
        // Negating the result reverses the order. This stays sound because the comparers used here
        // do not return int.MinValue.
        return descending ? -comparisonResult : comparisonResult;
    }

    /// <summary>
    /// Represents a multi-part comparison key used by <see cref="ScriptEntryViewModelComparer"/>.
    /// </summary>
    /// <param name="Primary">The primary sort value.</param>
    /// <param name="Secondary">The secondary sort value.</param>
    /// <param name="Guid">The final deterministic identity tie-breaker.</param>
    private readonly record struct ScriptLibrarySortKey(object? Primary, object? Secondary, string Guid);
}
