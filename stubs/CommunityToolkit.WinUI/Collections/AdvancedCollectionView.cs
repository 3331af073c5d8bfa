// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): a view over a
// list that keeps its items filtered and sorted by SortDescriptions, following the source's changes.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace CommunityToolkit.WinUI.Collections;

public class AdvancedCollectionView : IList, IReadOnlyList<object>, INotifyCollectionChanged, INotifyPropertyChanged
{
    private readonly IList _source;
    private readonly bool _isLiveShaping;
    private readonly List<object> _view = [];
    private Predicate<object>? _filter;

    public AdvancedCollectionView(IList source, bool isLiveShaping = false)
    {
        _source = source;
        _isLiveShaping = isLiveShaping;
        var sortDescriptions = new ObservableCollection<SortDescription>();
        sortDescriptions.CollectionChanged += (_, _) => Refresh();
        SortDescriptions = sortDescriptions;
        if (source is INotifyCollectionChanged observable)
        {
            observable.CollectionChanged += (_, _) => Refresh();
        }
        Refresh();
    }

    public event NotifyCollectionChangedEventHandler? CollectionChanged;

    public event PropertyChangedEventHandler? PropertyChanged;

    public IList<SortDescription> SortDescriptions { get; }

    public IEnumerable SourceCollection => _source;

    public Predicate<object>? Filter
    {
        get => _filter;
        set
        {
            _filter = value;
            Refresh();
        }
    }

    public int Count => _view.Count;

    public object this[int index]
    {
        get => _view[index];
        set => throw new NotSupportedException();
    }

    public void Refresh()
    {
        if (_isLiveShaping)
        {
            foreach (var item in _view.OfType<INotifyPropertyChanged>())
            {
                item.PropertyChanged -= OnItemPropertyChanged;
            }
        }

        _view.Clear();
        _view.AddRange(_source.Cast<object>().Where(item => _filter?.Invoke(item) ?? true));
        if (SortDescriptions.Count > 0)
        {
            // List.Sort is not stable: the source index breaks ties so equal items keep their order.
            var order = _view.Select((item, index) => (item, index)).ToList();
            order.Sort((a, b) =>
            {
                var result = Compare(a.item, b.item);
                return result != 0 ? result : a.index.CompareTo(b.index);
            });
            _view.Clear();
            _view.AddRange(order.Select(entry => entry.item));
        }

        if (_isLiveShaping)
        {
            foreach (var item in _view.OfType<INotifyPropertyChanged>())
            {
                item.PropertyChanged += OnItemPropertyChanged;
            }
        }

        CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
    }

    private void OnItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (SortDescriptions.Any(sd => sd.PropertyName == e.PropertyName))
        {
            Refresh();
        }
    }

    private int Compare(object x, object y)
    {
        foreach (var sortDescription in SortDescriptions)
        {
            var left = GetValue(x, sortDescription.PropertyName);
            var right = GetValue(y, sortDescription.PropertyName);
            var result = sortDescription.Comparer.Compare(left, right);
            if (result != 0)
            {
                return sortDescription.Direction == SortDirection.Ascending ? result : -result;
            }
        }
        return 0;
    }

    private static object? GetValue(object item, string propertyName)
        => string.IsNullOrEmpty(propertyName) ? item : item.GetType().GetProperty(propertyName)?.GetValue(item);

    public IEnumerator<object> GetEnumerator() => _view.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => _view.GetEnumerator();

    public bool Contains(object? value) => value is not null && _view.Contains(value);

    public int IndexOf(object? value) => value is null ? -1 : _view.IndexOf(value);

    public int Add(object? value)
    {
        _source.Add(value);
        if (_source is not INotifyCollectionChanged)
        {
            Refresh();
        }
        return IndexOf(value);
    }

    public void Remove(object? value)
    {
        _source.Remove(value);
        if (_source is not INotifyCollectionChanged)
        {
            Refresh();
        }
    }

    public void Clear()
    {
        _source.Clear();
        if (_source is not INotifyCollectionChanged)
        {
            Refresh();
        }
    }

    public void Insert(int index, object? value) => Add(value);

    public void RemoveAt(int index) => Remove(_view[index]);

    public bool IsFixedSize => false;

    public bool IsReadOnly => _source.IsReadOnly;

    public bool IsSynchronized => false;

    public object SyncRoot => _view;

    public void CopyTo(Array array, int index) => ((ICollection)_view).CopyTo(array, index);
}
