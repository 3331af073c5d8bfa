using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// An observable mirror of a non-generic <see cref="IList"/>. If the source raises
/// <c>CollectionChanged</c>, the mirror applies the equivalent changes to itself so its own
/// subscribers are notified.
/// </summary>
/// <remarks>
/// Moves in the source are applied as removals followed by insertions; resets are reconciled
/// item by item so unchanged items keep their identity.
/// </remarks>
public sealed class MoveFreeCollectionMirror : ObservableCollection<object>, IDisposable
{
    private readonly IList _source;
    private bool _isAttached;

    /// <summary>
    /// Initializes a new instance of the <see cref="MoveFreeCollectionMirror"/> class and mirrors
    /// <paramref name="source"/>.
    /// </summary>
    /// <param name="source">The source whose existing content is copied in and whose changes are followed.</param>
    public MoveFreeCollectionMirror(IList source)
    {
        // The reference is kept so IsMirrorOf can compare identity and the mirror can subscribe
        // and unsubscribe later.
        _source = source;

        foreach (var item in source)
        {
            // Attach then reconciles against this copy; it finds every item already in place and
            // changes nothing.
            this.Add(item);
        }

        // Start attached so changes to the source are forwarded right away.
        Attach();
    }

    /// <summary>
    /// Returns <see langword="true"/> if this mirror was constructed from the specified list instance.
    /// </summary>
    /// <param name="source">The list to compare against.</param>
    public bool IsMirrorOf(IList source) => ReferenceEquals(this._source, source);

    /// <summary>
    /// Subscribes to <see cref="INotifyCollectionChanged"/> on the underlying source if the source
    /// implements it and the mirror is not yet attached.
    /// </summary>
    public void Attach()
    {
        if (this._isAttached)
        {
            return;
        }

        // The flag is set before Reconcile and subscription so a second Attach call returns early.
        this._isAttached = true;
        // Reconcile runs on reattach to pick up any source changes made while detached.
        this.Reconcile();

        if (this._source is INotifyCollectionChanged paramsIn)
        {
            paramsIn.CollectionChanged += this.OnSourceChanged;
        }
    }

    /// <summary>
    /// Unsubscribes from the underlying source if attached.
    /// </summary>
    public void Detach()
    {
        if (!this._isAttached)
        {
            return;
        }

        this._isAttached = false;

        if (this._source is INotifyCollectionChanged paramsIn)
        {
            paramsIn.CollectionChanged -= this.OnSourceChanged;
        }
    }

    /// <summary>
    /// Alias for <see cref="Detach"/>; satisfies <see cref="System.IDisposable"/> for scoped use.
    /// </summary>
    public void Dispose() => this.Detach();

    private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add when e.NewItems is not null && e.NewStartingIndex >= 0:
            {
                for (var i = 0; i < e.NewItems.Count; i++)
                {
                    // Items go in at consecutive indexes starting at NewStartingIndex, keeping the
                    // source's order.
                    this.Insert(e.NewStartingIndex + i, e.NewItems[i]);
                }

                return;
            }

            case NotifyCollectionChangedAction.Remove when e.OldItems is not null && e.OldStartingIndex >= 0:
            {
                for (var i = 0; i < e.OldItems.Count; i++)
                {
                    // Removing at the same index each time works because later items shift down
                    // after each removal.
                    this.RemoveAt(e.OldStartingIndex);
                }

                return;
            }

            case NotifyCollectionChangedAction.Replace when e.NewItems is not null && e.NewStartingIndex >= 0:
            {
                for (var i = 0; i < e.NewItems.Count; i++)
                {
                    this[e.NewStartingIndex + i] = e.NewItems[i];
                }

                return;
            }

            // A move is replayed as a removal block then an insertion block, so subscribers never
            // see a Move action.
            case NotifyCollectionChangedAction.Move when e.OldItems is not null && e.OldStartingIndex >= 0 && e.NewStartingIndex >= 0:
            {
                for (var i = 0; i < e.OldItems.Count; i++)
                {
                    this.RemoveAt(e.OldStartingIndex);
                }

                for (var i = 0; i < e.OldItems.Count; i++)
                {
                    // NewStartingIndex is applied after the removals, which matches how the source
                    // reports the final position.
                    this.Insert(e.NewStartingIndex + i, e.OldItems[i]);
                }

                return;
            }

            // Any action whose guard failed, such as a missing index of -1, also lands here rather
            // than being applied partially.
            default:
            {
                // Reset or malformed event args - reconcile wholesale.
                this.Reconcile();
                return;
            }
        }
    }

    /// <summary>
    /// Walks the source and the mirror together, keeps matching items in place and removes or
    /// inserts only the actual differences, so unchanged items keep their identity instead of
    /// being replaced by a <c>Clear + Add</c>.
    /// </summary>
    private void Reconcile()
    {
        // A set of source items lets stale mirror entries be dropped without a linear search per
        // check.
        var source = new HashSet<object>();

        foreach (var item in this._source)
        {
            source.Add(item);
        }

        var target = 0;

        foreach (var item in this._source)
        {
            // Only items absent from the whole source are removed here; items that appear later
            // are kept for reuse.
            while (target < this.Count && !Equals(this[target], item) && !source.Contains(this[target]))
            {
                this.RemoveAt(target);
            }

            if (target < this.Count && Equals(this[target], item))
            {
                target++;
                continue;
            }

            var foundIndex = -1;

            // The search starts after target because the item at target was already checked and
            // did not match.
            for (var probe = target + 1; probe < this.Count; probe++)
            {
                if (Equals(this[probe], item))
                {
                    foundIndex = probe;
                    break;
                }
            }

            if (foundIndex >= 0)
            {
                // Moving an existing match keeps the same object instead of inserting a new equal
                // one, and avoids duplicating it.
                this.RemoveAt(foundIndex);
            }

            this.Insert(target, item);
            target++;
        }

        // Anything past the last matched position is left over and has no counterpart in the
        // source.
        while (this.Count > target)
        {
            this.RemoveAt(this.Count - 1);
        }
    }
}
