using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Collections;

namespace Obvoto.Prompter.ViewModels.ScriptLibrary;

/// <summary>
/// Owns the script-library browser state: search text, filter, sorting and the filtered collection.
/// </summary>
public partial class ScriptLibraryBrowserState : ObservableObject, IDisposable
{
    /// <summary>
    /// Index of the filter option that shows every available script.
    /// </summary>
    public const int AllScriptsFilterIndex = 0;

    /// <summary>
    /// Index of the filter option that shows only favourite scripts.
    /// </summary>
    public const int FavoritesFilterIndex = 1;

    /// <summary>
    /// Kept as the concrete collection so it can be handed to the filtered view and still observed
    /// for changes, while callers only see it read-only through ScriptEntriesSource.
    /// </summary>
    private readonly ObservableCollection<ScriptEntryViewModel> _scriptEntriesSource;
    private readonly bool _includeUnavailableItems;
    /// <summary>
    /// Set while SetSort writes field and direction together, so each property callback skips
    /// re-sorting and the comparer is rebuilt once instead of twice.
    /// </summary>
    private bool _isUpdatingScriptLibrarySort;
    private bool _isDisposed;
    
    /// <summary>
    /// Raised whenever the browser state or its filtered collection changes.
    /// </summary>
    public event EventHandler? StateChanged;

    /// <summary>
    /// Initializes a new instance of the <see cref="ScriptLibraryBrowserState"/> class.
    /// </summary>
    /// <param name="scriptEntriesSource">Shared script entries source.</param>
    /// <param name="includeUnavailableItems">True if unavailable items should always be included.</param>
    public ScriptLibraryBrowserState(ObservableCollection<ScriptEntryViewModel> scriptEntriesSource, bool includeUnavailableItems = false)
    {
        _scriptEntriesSource = scriptEntriesSource ?? throw new ArgumentNullException(nameof(scriptEntriesSource));
        _includeUnavailableItems = includeUnavailableItems;
        // The comparer is built from the initial property values, so the first view is already
        // ordered by last modified, newest first.
        ScriptLibraryItems = new FilteredObservableCollection<ScriptEntryViewModel>(
            _scriptEntriesSource,
            MatchesCurrentFilter)
        {
            CustomSort = CreateSortComparer()
        };
        // Changes to these properties re-run the filter for that item, because search text,
        // availability and favourite state decide whether it is shown.
        ScriptLibraryItems.SetObservedProperties(nameof(ScriptEntryViewModel.FileName),
                                                 nameof(ScriptEntryViewModel.FileNameWithExtension),
                                                 nameof(ScriptEntryViewModel.FriendlyName),
                                                 nameof(ScriptEntryViewModel.IsAvailable),
                                                 nameof(ScriptEntryViewModel.IsFavorite));
        // Changes to these properties reposition the item under the current comparer; a property
        // missing here would leave the item out of order until the next full sort.
        ScriptLibraryItems.SetObservedSortProperties(nameof(ScriptEntryViewModel.CreatedAt),
                                                     nameof(ScriptEntryViewModel.FriendlyName),
                                                     nameof(ScriptEntryViewModel.IsFavorite),
                                                     nameof(ScriptEntryViewModel.LastModified),
                                                     nameof(ScriptEntryViewModel.LocationSortKey));
        // Unsubscribed in Dispose; any change in the visible set refreshes the derived Has* flags
        // and raises StateChanged.
        ScriptLibraryItems.CollectionChanged += OnScriptLibraryItemsCollectionChanged;
    }

    /// <summary>
    /// Filtered and sorted script library items shown by the browser.
    /// </summary>
    public FilteredObservableCollection<ScriptEntryViewModel> ScriptLibraryItems { get; }

    /// <summary>
    /// Search text used by the script library browser.
    /// </summary>
    [ObservableProperty]
    public partial string ScriptLibrarySearchText { get; set; } = string.Empty;

    /// <summary>
    /// Selected filter index for the script library browser.
    /// </summary>
    [ObservableProperty]
    public partial int ScriptLibraryFilterIndex { get; set; } = AllScriptsFilterIndex;

    /// <summary>
    /// Selected sort field for the script library browser.
    /// </summary>
    [ObservableProperty]
    public partial ScriptLibrarySortField SelectedScriptLibrarySortField { get; set; } = ScriptLibrarySortField.LastModified;

    /// <summary>
    /// True if the script library sort direction is descending.
    /// </summary>
    [ObservableProperty]
    public partial bool ScriptLibrarySortDescending { get; set; } = true;

    /// <summary>
    /// True if all scripts should be shown.
    /// </summary>
    public bool IsAllFilesFilterSelected => ScriptLibraryFilterIndex == AllScriptsFilterIndex;

    /// <summary>
    /// True if only favorite scripts should be shown.
    /// </summary>
    public bool IsFavoritesFilterSelected => ScriptLibraryFilterIndex == FavoritesFilterIndex;

    /// <summary>
    /// True if a non-empty search filter is active.
    /// </summary>
    public bool HasScriptLibrarySearchText => !string.IsNullOrWhiteSpace(ScriptLibrarySearchText);

    /// <summary>
    /// True if the filtered script library contains at least one item.
    /// </summary>
    public bool HasScriptLibraryItems => ScriptLibraryItems.Count > 0;

    /// <summary>
    /// True if the filtered script library contains no items.
    /// </summary>
    public bool HasNoScriptLibraryItems => !HasScriptLibraryItems;

    /// <summary>
    /// Gets the backing script entry collection.
    /// </summary>
    public IReadOnlyList<ScriptEntryViewModel> ScriptEntriesSource => _scriptEntriesSource;

    /// <summary>
    /// Finds a script entry currently visible in the filtered collection by GUID.
    /// </summary>
    /// <param name="guid">Script GUID.</param>
    /// <returns>Matching visible entry or <see langword="null"/>.</returns>
    public ScriptEntryViewModel? FindVisibleScriptEntry(string guid)
    {
        // Searches only the filtered view, so an entry hidden by search, favourites or
        // availability yields null even though it exists.
        return ScriptLibraryItems.FirstOrDefault(item => item.Guid == guid);
    }

    /// <summary>
    /// Finds a script entry by GUID in the backing collection.
    /// </summary>
    /// <param name="guid">Script GUID.</param>
    /// <returns>Matching entry or <see langword="null"/>.</returns>
    public ScriptEntryViewModel? FindScriptEntry(string guid)
    {
        // Ignores every filter; use this when the entry must be found whatever the browser
        // currently shows.
        return _scriptEntriesSource.FirstOrDefault(item => item.Guid == guid);
    }

    /// <summary>
    /// Applies an explicit sort field and direction using the standard script library sort comparer.
    /// </summary>
    /// <param name="field">Field to sort by.</param>
    /// <param name="descending">True for descending order.</param>
    public void SetSort(ScriptLibrarySortField field, bool descending)
    {
        // Normalized before the equality check, so a field that maps onto the current one is
        // treated as no change and nothing re-sorts.
        field = ScriptEntryViewModelComparer.NormalizeSortField(field);

        if (SelectedScriptLibrarySortField == field && ScriptLibrarySortDescending == descending)
        {
            return;
        }

        // Both properties are assigned under the flag so their change callbacks do not apply a
        // sort with only half the new state.
        _isUpdatingScriptLibrarySort = true;
        SelectedScriptLibrarySortField = field;
        ScriptLibrarySortDescending = descending;
        _isUpdatingScriptLibrarySort = false;

        ApplyScriptLibrarySort();
    }

    /// <summary>
    /// Toggles sorting for a field. Repeated use of the selected field flips its direction.
    /// </summary>
    /// <param name="field">Field to sort by.</param>
    public void ToggleSort(ScriptLibrarySortField field)
    {
        // Reselecting the current field flips its direction. A newly chosen field starts ascending
        // for Name and Location (A to Z) and descending for every other field, so newest comes
        // first.
        bool descending = SelectedScriptLibrarySortField == field
            ? !ScriptLibrarySortDescending
            : field is not (ScriptLibrarySortField.Name or ScriptLibrarySortField.Location);

        SetSort(field, descending);
    }

    /// <summary>
    /// Restores the standard default sort, newest modified first.
    /// </summary>
    public void ResetSorting()
    {
        SetSort(ScriptLibrarySortField.LastModified, descending: true);
    }

    /// <summary>
    /// Parses and applies a sort field name.
    /// </summary>
    /// <param name="fieldName">Sort field name.</param>
    public void SetSortField(string fieldName)
    {
        // Names that do not parse as a sort field are ignored, leaving the current sort in place.
        if (!Enum.TryParse<ScriptLibrarySortField>(fieldName, out var field))
        {
            return;
        }

        field = ScriptEntryViewModelComparer.NormalizeSortField(field);

        // Choosing the field that is already active keeps its direction, unlike ToggleSort, which
        // flips it.
        if (SelectedScriptLibrarySortField == field)
        {
            return;
        }

        bool descending = field is not (ScriptLibrarySortField.Name or ScriptLibrarySortField.Location);
        SetSort(field, descending);
    }

    /// <summary>
    /// Applies a sort direction using the current sort field.
    /// </summary>
    /// <param name="descending">True for descending order.</param>
    public void SetSortDirection(bool descending)
    {
        SetSort(SelectedScriptLibrarySortField, descending);
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Guarded so a second Dispose call does not unsubscribe or dispose the filtered collection
        // again.
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        ScriptLibraryItems.CollectionChanged -= OnScriptLibraryItemsCollectionChanged;
        ScriptLibraryItems.Dispose();
    }

    private bool MatchesCurrentFilter(ScriptEntryViewModel item)
    {
        // When the browser was built with includeUnavailableItems, unavailable scripts pass this
        // check and are left to the search and favourites test alone.
        bool availabilityFilter = _includeUnavailableItems || item.IsAvailable;

        return availabilityFilter && item.MatchesFilter(ScriptLibrarySearchText, IsFavoritesFilterSelected);
    }

    private void ApplyScriptLibrarySort()
    {
        // A new comparer instance is assigned, which re-sorts the filtered collection with the
        // current field and direction.
        ScriptLibraryItems.CustomSort = CreateSortComparer();
        NotifyScriptLibraryStateChanged();
    }

    private ScriptEntryViewModelComparer CreateSortComparer()
    {
        return new ScriptEntryViewModelComparer(SelectedScriptLibrarySortField, ScriptLibrarySortDescending);
    }

    private void OnScriptLibraryItemsCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        NotifyScriptLibraryStateChanged();
    }

    private void NotifyScriptLibraryStateChanged()
    {
        // The derived flags are raised every time because they depend on the filter, the search
        // text and the item count.
        OnPropertyChanged(nameof(IsAllFilesFilterSelected));
        OnPropertyChanged(nameof(IsFavoritesFilterSelected));
        OnPropertyChanged(nameof(HasScriptLibrarySearchText));
        OnPropertyChanged(nameof(HasScriptLibraryItems));
        OnPropertyChanged(nameof(HasNoScriptLibraryItems));
        StateChanged?.Invoke(this, EventArgs.Empty);
    }

    partial void OnScriptLibrarySearchTextChanged(string value)
    {
        // The filter predicate reads the search text and filter index at call time, so a refresh
        // is needed for the new value to take effect.
        ScriptLibraryItems.Refresh();
        NotifyScriptLibraryStateChanged();
    }

    partial void OnScriptLibraryFilterIndexChanged(int value)
    {
        ScriptLibraryItems.Refresh();
        NotifyScriptLibraryStateChanged();
    }

    partial void OnSelectedScriptLibrarySortFieldChanged(ScriptLibrarySortField value)
    {
        var normalized = ScriptEntryViewModelComparer.NormalizeSortField(value);
        // A field that normalizes to another value is written back, and that nested change applies
        // the sort, so this call stops here to avoid sorting twice.
        if (normalized != value)
        {
            SelectedScriptLibrarySortField = normalized;
            return;
        }

        // Skipped during SetSort, which applies the sort itself once both properties hold their
        // new values.
        if (!_isUpdatingScriptLibrarySort)
        {
            ApplyScriptLibrarySort();
        }
    }

    partial void OnScriptLibrarySortDescendingChanged(bool value)
    {
        if (!_isUpdatingScriptLibrarySort)
        {
            ApplyScriptLibrarySort();
        }
    }
}
