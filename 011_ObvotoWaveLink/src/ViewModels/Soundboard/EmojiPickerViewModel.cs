/*
 * Builds the emoji picker's tab row and section list from a catalog, switching between a browse
 * layout and a single flat section of search results. The browse layout is an optional recent
 * section followed by one section per non-empty group. LoadAsync must finish first: it fills the
 * entry list, the per-emoji item map and the group sections, and until then recently-used events
 * and search-text changes are ignored. Item view models are shared through that map by the group,
 * recent and search sections, so a highlight flag set on one item shows wherever it appears.
 * Attach and Detach hook the catalog's recently-used event, and Pick records the use in the
 * catalog before raising EmojiPicked.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

internal sealed partial class EmojiPickerViewModel : ObservableObject
{
    /// <summary>
    /// The glyph of the tab for the recently used emoji.
    /// </summary>
    private const string RecentGlyph = "🕘";

    /// <summary>
    /// The Unicode group tabs, in the order the tabs are drawn.
    /// </summary>
    private static readonly (EmojiGroup Group, string Glyph)[] GroupTabs =
    [
        (EmojiGroup.SmileysAndEmotion, "😀"),
        (EmojiGroup.PeopleAndBody, "👋"),
        (EmojiGroup.AnimalsAndNature, "🐻"),
        (EmojiGroup.FoodAndDrink, "🍔"),
        (EmojiGroup.TravelAndPlaces, "✈\uFE0F"),
        (EmojiGroup.Activities, "⚽"),
        (EmojiGroup.Objects, "💡"),
        (EmojiGroup.Symbols, "🔣"),
        (EmojiGroup.Flags, "🏁"),
    ];

    private readonly IEmojiCatalog _catalog;

    /// <summary>
    /// Null until LoadAsync stores the catalog entries; other members test it to tell whether
    /// loading has happened.
    /// </summary>
    private IReadOnlyList<EmojiEntry> _entries;
    /// <summary>
    /// A single instance, so the tab comparison in RebuildRecent sees the same object on every
    /// rebuild.
    /// </summary>
    private readonly EmojiTabViewModel _recentTab = new(null, RecentGlyph);
    /// <summary>
    /// Built once, so group tab objects keep their identity and their IsActive flags across
    /// rebuilds.
    /// </summary>
    private readonly List<EmojiTabViewModel> _groupTabs = [.. GroupTabs.Select(t => new EmojiTabViewModel(t.Group, t.Glyph))];
    /// <summary>
    /// Starts empty, so highlight lookups made before loading find nothing and do nothing.
    /// </summary>
    private Dictionary<string, EmojiItemViewModel> _itemsByEmoji = new(StringComparer.Ordinal);
    /// <summary>
    /// Null when none of the catalog's recently used emoji maps to a known item.
    /// </summary>
    private EmojiSectionViewModel _recentSection;
    private List<EmojiSectionViewModel> _groupSections = [];

    public EmojiPickerViewModel(IEmojiCatalog catalog)
    {
        _catalog = catalog;
    }

    public ObservableCollection<EmojiTabViewModel> Tabs { get; } = [];

    public ObservableCollection<EmojiSectionViewModel> Sections { get; } = [];

    [ObservableProperty]
    public partial bool IsLoading { get; set; } = true;

    [ObservableProperty]
    public partial string SearchText { get; set; } = string.Empty;

    [ObservableProperty]
    public partial bool IsSearching { get; set; }

    [ObservableProperty]
    public partial bool HasNoResults { get; set; }

    [ObservableProperty]
    public partial EmojiTabViewModel ActiveTab { get; set; }

    [ObservableProperty]
    public partial string CurrentEmoji { get; set; }

    public int TabCount => Tabs.Count;

    public event EventHandler<string> EmojiPicked;

    /// <summary>
    /// Starts receiving "recently used" changes.
    /// </summary>
    public void Attach()
    {
        // Removing before adding keeps the call idempotent: attaching twice still leaves one
        // subscription.
        _catalog.RecentlyUsedChanged -= OnRecentlyUsedChanged;
        _catalog.RecentlyUsedChanged += OnRecentlyUsedChanged;

        if (_entries != null)
        {
            OnRecentlyUsedChanged(this, EventArgs.Empty); //The recently used list might have changed while not attached.
        }
    }

    /// <summary>
    /// Stops receiving "recently used" changes.
    /// </summary>
    public void Detach()
    {
        _catalog.RecentlyUsedChanged -= OnRecentlyUsedChanged;
    }

    public async Task LoadAsync()
    {
        if (_entries != null)
        {
            return;
        }

        IReadOnlyList<EmojiEntry> entries = await _catalog.GetEntriesAsync();
        // Re-checked after the await because an overlapping LoadAsync call may have finished
        // meanwhile; the first to finish wins and later results are dropped.
        if (_entries != null)
        {
            return;
        }

        _entries = entries;
        // Entries sharing an emoji string get one item built from the first entry, so every lookup
        // by that string returns the same object.
        _itemsByEmoji = entries
            .GroupBy(e => e.Emoji, StringComparer.Ordinal)
            .ToDictionary(g => g.Key, g => new EmojiItemViewModel(g.First()), StringComparer.Ordinal);
        // One section per enum value in declaration order, with groups that have no entries
        // removed.
        _groupSections = Enum.GetValues<EmojiGroup>()
            .Select(group => new EmojiSectionViewModel(
                group,
                isRecent: false,
                showHeader: true,
                entries.Where(e => e.Group == group).Select(e => _itemsByEmoji[e.Emoji]).ToList()))
            .Where(s => s.Items.Count > 0)
            .ToList();

        // CurrentEmoji may have been set before loading, when the map was still empty, so it is
        // applied now with no previous value to clear.
        ApplyCurrentHighlight(null, CurrentEmoji);
        // Must precede Rebuild, which reads _recentSection and the tab list that this step
        // produces.
        RebuildRecent();
        Rebuild();

        IsLoading = false;
    }

    public void Pick(string emoji)
    {
        _catalog.MarkUsed(emoji);
        EmojiPicked?.Invoke(this, emoji);
    }

    public void ActivateTab(EmojiTabViewModel tab)
    {
        // Clearing the text first lets OnSearchTextChanged restore the browse layout; any fallback
        // tab it picks is then replaced by the requested tab.
        SearchText = string.Empty;
        ActiveTab = tab;
    }

    /// <summary>
    /// Reflects the section currently at the top of the view port on the tab row.
    /// </summary>
    public void SetActiveSection(EmojiSectionViewModel section)
    {
        // Search results have no matching tab, and Rebuild keeps ActiveTab null while searching.
        if (IsSearching)
        {
            return;
        }

        ActiveTab = Tabs.FirstOrDefault(section.Matches);
    }

    public EmojiSectionViewModel SectionFor(EmojiTabViewModel tab)
    {
        // Returns null when no shown section matches, as happens during a search, where only the
        // result section is shown.
        return Sections.FirstOrDefault(s => s.Matches(tab));
    }

    private void ApplyCurrentHighlight(string oldEmoji, string newEmoji)
    {
        if (oldEmoji != null && _itemsByEmoji.TryGetValue(oldEmoji, out EmojiItemViewModel oldItem))
        {
            oldItem.IsCurrent = false;
        }

        if (newEmoji != null && _itemsByEmoji.TryGetValue(newEmoji, out EmojiItemViewModel newItem))
        {
            newItem.IsCurrent = true;
        }
    }

    private void OnRecentlyUsedChanged(object sender, EventArgs e)
    {
        // Before loading there is no item map; LoadAsync builds the recent section itself.
        if (_entries == null)
        {
            return;
        }

        RebuildRecent();
        Rebuild();
    }

    private void RebuildRecent()
    {
        // Keeps the catalog's order and drops emoji that are not in the map, so a recent list of
        // three emoji with one unknown gives two items.
        List<EmojiItemViewModel> recentItems = _catalog.RecentlyUsed
            .Select(emoji => _itemsByEmoji.GetValueOrDefault(emoji))
            .Where(item => item != null)
            .Select(item => item)
            .ToList();

        _recentSection = recentItems.Count > 0
            ? new EmojiSectionViewModel(group: null, isRecent: true, showHeader: true, recentItems)
            : null;

        List<EmojiTabViewModel> tabs = [];
        if (_recentSection != null)
        {
            tabs.Add(_recentTab);
        }
        tabs.AddRange(_groupTabs);

        // The sequence comparison is by element; the collection is only reset when the recent tab
        // appears or disappears, which avoids needless change notifications. TabCount is computed,
        // so its change is raised by hand.
        if (!tabs.SequenceEqual(Tabs))
        {
            Tabs.Clear();
            foreach (EmojiTabViewModel tab in tabs)
            {
                Tabs.Add(tab);
            }
            OnPropertyChanged(nameof(TabCount));
        }
    }

    private void Rebuild()
    {
        // An empty word list means no search, so the browse layout is shown.
        IReadOnlyList<string> words = EmojiSearch.SplitQuery(SearchText);

        List<EmojiSectionViewModel> sections;
        if (words.Count == 0)
        {
            sections = [];
            if (_recentSection != null)
            {
                sections.Add(_recentSection);
            }
            // In browse mode the same section instances are reused, so an unchanged list skips the
            // reset below.
            sections.AddRange(_groupSections);

            IsSearching = false;
            HasNoResults = false;
        }
        else
        {
            List<EmojiItemViewModel> results = _entries
                .Where(e => EmojiSearch.Matches(e, words))
                .Select(e => _itemsByEmoji[e.Emoji])
                .ToList();

            sections = [new EmojiSectionViewModel(group: null, isRecent: false, showHeader: false, results)];
            IsSearching = true;
            HasNoResults = results.Count == 0;
        }

        if (!sections.SequenceEqual(Sections))
        {
            Sections.Clear();
            foreach (EmojiSectionViewModel section in sections)
            {
                Sections.Add(section);
            }
        }

        if (IsSearching)
        {
            ActiveTab = null; //Nothing highlighted while showing search results.
        }
        else if (ActiveTab == null || !Tabs.Contains(ActiveTab))
        {
            // Covers leaving search, first load and the recent tab vanishing by falling back to
            // the first tab.
            ActiveTab = Tabs.FirstOrDefault();
        }
    }

    partial void OnSearchTextChanged(string value)
    {
        // Before loading the text is only stored; LoadAsync's Rebuild applies it.
        if (_entries != null)
        {
            Rebuild();
        }
    }

    /// <summary>
    /// Moves the IsActive flag so that the tab set last is the only one flagged by this handler.
    /// </summary>
    partial void OnActiveTabChanged(EmojiTabViewModel oldValue, EmojiTabViewModel newValue)
    {
        if (oldValue != null)
        {
            oldValue.IsActive = false;
        }

        if (newValue != null)
        {
            newValue.IsActive = true;
        }
    }

    partial void OnCurrentEmojiChanged(string oldValue, string newValue)
    {
        ApplyCurrentHighlight(oldValue, newValue);
    }
}
