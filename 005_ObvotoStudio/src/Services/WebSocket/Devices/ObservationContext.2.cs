/*
 * Collects event subscriptions for one target so they can be attached together and detached
 * together. Handlers are registered first through the chaining Add methods, then attached by
 * SubscribeAll. UnsubscribeAll detaches them in reverse order. Dispose detaches everything, clears
 * the list, and rejects further Add or SubscribeAll calls.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obvoto.Studio.Services.WebSocket.Devices;

internal sealed class ObservationContext<T> : IDisposable
{
    private readonly List<IEventSubscription> _subscriptions;
    private bool _isDisposed;

    /// <summary>
    /// Initializes an instance of the <see cref="ObservationContext{T}"/> class.
    /// </summary>
    public ObservationContext(T target)
    {
        _subscriptions = [];
        Target = target;
    }

    public T Target { get; }

    public ObservationContext<T> AddGeneric<TDelegate>(TDelegate handler, Action<TDelegate> subscribe, Action<TDelegate> unsubscribe)
        where TDelegate : Delegate
    {
        // Adding only records the subscription; nothing is attached until SubscribeAll runs.
        // Returns this so calls can be chained.
        ObjectDisposedException.ThrowIf(_isDisposed, this);
        var subscription = new EventSubscription<TDelegate>(handler, subscribe, unsubscribe);

        _subscriptions.Add(subscription);
        return this;
    }

    public ObservationContext<T> Add(PropertyChangedEventHandler handler, Action<PropertyChangedEventHandler> subscribe, Action<PropertyChangedEventHandler> unsubscribe) =>
        AddGeneric(handler, subscribe, unsubscribe);

    public ObservationContext<T> Add(NotifyCollectionChangedEventHandler handler, Action<NotifyCollectionChangedEventHandler> subscribe, Action<NotifyCollectionChangedEventHandler> unsubscribe) =>
        AddGeneric(handler, subscribe, unsubscribe);

    public void SubscribeAll()
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        // Subscriptions that are already attached are skipped, so calling this twice does not
        // attach any handler twice.
        foreach (IEventSubscription subscription in _subscriptions)
            subscription.Subscribe();
    }

    public void UnsubscribeAll()
    {
        // Runs in reverse registration order; it has no dispose check, and after Dispose the list
        // is empty, so it does nothing.
        for (int i = _subscriptions.Count - 1; i >= 0; i--)
            _subscriptions[i].Unsubscribe();
    }

    public void Dispose()
    {
        if (_isDisposed)
            return;

        // Detaching comes before Clear; clearing first would leave every handler attached with no
        // reference left to remove it.
        UnsubscribeAll();
        _subscriptions.Clear();

        _isDisposed = true;
    }
}
