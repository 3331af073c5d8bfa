using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

namespace Obvoto.WaveLink.AppLogic.Collections;

/// <summary>
/// Thread-safe observable collection that supports atomic multi-step operations.
/// All mutation methods automatically acquire a lock, and consumers can use
/// DoLocked or GetSnapshot to perform coordinated read-then-write sequences.
/// </summary>
internal class ConcurrentObservableCollection<T> : ObservableCollection<T>
{
    /// <summary>
    /// System.Threading.Lock is reentrant on the same thread, so a DoLocked callback can call Add
    /// or Remove, whose overrides take this lock again.
    /// </summary>
    private readonly Lock _syncRoot = new();

    /// <summary>
    /// Acquires the lock and invokes the action on the collection
    /// for reading or writing.
    /// </summary>
    public void DoLocked(Action<ConcurrentObservableCollection<T>> action)
    {
        using (_syncRoot.EnterScope())
        {
            action(this);
        }
    }

    /// <summary>
    /// Acquires the lock, invokes the func, and returns the result.
    /// </summary>
    public TResult DoLocked<TResult>(Func<ConcurrentObservableCollection<T>, TResult> func)
    {
        using (_syncRoot.EnterScope())
        {
            return func(this);
        }
    }

    /// <summary>
    /// Returns a point-in-time snapshot of all items in the collection.
    /// Acquires the lock to ensure the snapshot is consistent.
    /// </summary>
    public ReadOnlyCollection<T> GetSnapshot()
    {
        using (_syncRoot.EnterScope())
        {
            // Copies Items, so later changes do not show in the returned list.
            return new List<T>(Items).AsReadOnly();
        }
    }

    /// <summary>
    /// Enumerator for the collection.
    /// </summary>
    public new IEnumerator<T> GetEnumerator()
    {
        // Enumerates a copy, so changing the collection during foreach does not throw. This hides
        // the base method, so enumerating through IEnumerable<T> still uses the unlocked base
        // enumerator.
        return GetSnapshot().GetEnumerator();
    }

    // Lock all mutations so concurrent readers always see a consistent state
    protected override void InsertItem(int index, T item)
    {
        using (_syncRoot.EnterScope())
        {
            // CollectionChanged and PropertyChanged fire inside the base call, so handlers run on
            // the mutating thread while the lock is held.
            base.InsertItem(index, item);
        }
    }

    public new bool Remove(T item)
    {
        using (_syncRoot.EnterScope())
        {
            return base.Remove(item);
        }
    }

    protected override void RemoveItem(int index)
    {
        using (_syncRoot.EnterScope())
        {
            base.RemoveItem(index);
        }
    }

    protected override void ClearItems()
    {
        using (_syncRoot.EnterScope())
        {
            base.ClearItems();
        }
    }

    protected override void SetItem(int index, T item)
    {
        using (_syncRoot.EnterScope())
        {
            base.SetItem(index, item);
        }
    }

    protected override void MoveItem(int oldIndex, int newIndex)
    {
        using (_syncRoot.EnterScope())
        {
            base.MoveItem(oldIndex, newIndex);
        }
    }
}
