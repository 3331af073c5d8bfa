using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Obvoto.BaseClasses.Core.Collections;

/// <summary>
/// A live, read-only view of the items of an <see cref="ObservableCollection{T}"/> that pass a
/// filter, in the source's order: it follows the source's changes, and re-checks an item when the
/// item raises PropertyChanged (for the observed properties only, once <see cref="SetObservedProperties"/> named some).
/// With <see cref="CustomSort"/> set the view is in that order instead (a stable sort of the
/// source order), re-sorted when an item changes one of the properties named by
/// <see cref="SetObservedSortProperties"/>.
/// </summary>
public class FilteredObservableCollection<T> : IReadOnlyList<T>, IList, INotifyCollectionChanged, INotifyPropertyChanged, IDisposable
{
    private readonly ObservableCollection<T> _source;
    private readonly Func<T, bool>? _filter;
    private readonly List<T> _items = new();
    private readonly HashSet<INotifyPropertyChanged> _watched = new(ReferenceEqualityComparer.Instance);
    private HashSet<string>? _observedProperties;
    private HashSet<string>? _observedSortProperties;
    private IComparer<T>? _customSort;

    public FilteredObservableCollection(ObservableCollection<T> source, Func<T, bool>? filter = null)
    {
        _source = source;
        _filter = filter;
        _source.CollectionChanged += OnSourceCollectionChanged;
        Rebuild();
    }

    public event NotifyCollectionChangedEventHandler? CollectionChanged;

    public event PropertyChangedEventHandler? PropertyChanged;

    public int Count => _items.Count;

    public T this[int index] => _items[index];

    /// <summary>Only changes of these item properties re-check an item.</summary>
    public void SetObservedProperties(params string[] propertyNames) => _observedProperties = new HashSet<string>(propertyNames);

    /// <summary>The order of the view; null keeps the source's order.</summary>
    public IComparer<T>? CustomSort
    {
        get => _customSort;
        set
        {
            _customSort = value;
            Rebuild();
        }
    }

    /// <summary>Changes of these item properties re-sort the view (with <see cref="CustomSort"/> set).</summary>
    public void SetObservedSortProperties(params string[] propertyNames) => _observedSortProperties = new HashSet<string>(propertyNames);

    /// <summary>Applies the filter to every item again.</summary>
    public void Refresh() => Rebuild();

    public int IndexOf(T item) => _items.IndexOf(item);

    public bool Contains(T item) => _items.Contains(item);

    public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    public void Dispose()
    {
        _source.CollectionChanged -= OnSourceCollectionChanged;
        foreach (var item in _watched)
        {
            item.PropertyChanged -= OnItemPropertyChanged;
        }

        _watched.Clear();
    }

    private bool Passes(T item) => _filter is null || _filter(item);

    private void OnSourceCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) => Rebuild();

    private void OnItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (_observedProperties is null || e.PropertyName is null || _observedProperties.Contains(e.PropertyName)
            || (_customSort is not null && _observedSortProperties is not null && _observedSortProperties.Contains(e.PropertyName)))
        {
            Rebuild();
        }
    }

    /// <summary>Brings the view in line with the source, raising one event per item added or removed.</summary>
    private void Rebuild()
    {
        var sourceItems = _source.ToList();
        foreach (var stale in _watched.Where(watched => !sourceItems.Contains((T)watched)).ToList())
        {
            stale.PropertyChanged -= OnItemPropertyChanged;
            _watched.Remove(stale);
        }

        foreach (var item in sourceItems.OfType<INotifyPropertyChanged>())
        {
            if (_watched.Add(item))
            {
                item.PropertyChanged += OnItemPropertyChanged;
            }
        }

        var wanted = sourceItems.Where(Passes).ToList();
        if (_customSort is not null)
        {
            // OrderBy is stable: equal items keep the source order.
            wanted = wanted.OrderBy(static item => item, _customSort).ToList();
        }
        bool changed = false;
        for (int index = _items.Count - 1; index >= 0; index--)
        {
            if (!wanted.Contains(_items[index]))
            {
                var removed = _items[index];
                _items.RemoveAt(index);
                changed = true;
                CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removed, index));
            }
        }

        for (int index = 0; index < wanted.Count; index++)
        {
            var item = wanted[index];
            int current = _items.IndexOf(item);
            if (current == index)
            {
                continue;
            }

            if (current >= 0)
            {
                _items.RemoveAt(current);
                _items.Insert(index, item);
                CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, item, index, current));
            }
            else
            {
                _items.Insert(index, item);
                CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
            }

            changed = true;
        }

        if (changed)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
        }
    }

    bool IList.IsFixedSize => false;

    bool IList.IsReadOnly => true;

    bool ICollection.IsSynchronized => false;

    object ICollection.SyncRoot => this;

    object? IList.this[int index]
    {
        get => _items[index];
        set => throw new NotSupportedException();
    }

    int IList.Add(object? value) => throw new NotSupportedException();

    void IList.Clear() => throw new NotSupportedException();

    bool IList.Contains(object? value) => value is T item && Contains(item);

    int IList.IndexOf(object? value) => value is T item ? IndexOf(item) : -1;

    void IList.Insert(int index, object? value) => throw new NotSupportedException();

    void IList.Remove(object? value) => throw new NotSupportedException();

    void IList.RemoveAt(int index) => throw new NotSupportedException();

    void ICollection.CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);
}
