using System.Collections.Specialized;
using System.ComponentModel;

namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// Delegate-agnostic container for event subscriptions.
/// Stores subscription/unsubscription actions without exposing delegate types,
/// enabling proper delegate type constraints for event handlers.
/// </summary>
internal sealed class ObservationContext<T> : IDisposable
{
    /// <summary>
    /// Kept in registration order; SubscribeAll walks it forward and UnsubscribeAll walks it
    /// backward.
    /// </summary>
    private readonly List<IEventSubscription> _subscriptions = [];
    private bool _isDisposed;

    public ObservationContext(T target)
    {
        Target = target;
    }

    public T Target { get; }

    /// <summary>
    /// Internal untyped method - subscribes with generic delegate type.
    /// The constraint ensures type safety without exposing delegate types.
    /// </summary>
    public ObservationContext<T> AddGeneric<TDelegate>(
        TDelegate handler,
        Action<TDelegate> subscribe,
        Action<TDelegate> unsubscribe) where TDelegate : Delegate
    {
        // Registering only records the handler; nothing is attached until SubscribeAll runs.
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        _subscriptions.Add(
            new EventSubscription<TDelegate>(handler, subscribe, unsubscribe));

        return this;
    }

    /// <summary>
    /// PropertyChanged overload - explicit type for the handler and accessors.
    /// </summary>
    public ObservationContext<T> Add(
        PropertyChangedEventHandler handler,
        Action<PropertyChangedEventHandler> subscribe,
        Action<PropertyChangedEventHandler> unsubscribe) =>
        AddGeneric(handler, subscribe, unsubscribe);

    /// <summary>
    /// CollectionChanged overload - explicit type for the handler and accessors.
    /// </summary>
    public ObservationContext<T> Add(
        NotifyCollectionChangedEventHandler handler,
        Action<NotifyCollectionChangedEventHandler> subscribe,
        Action<NotifyCollectionChangedEventHandler> unsubscribe) =>
        AddGeneric(handler, subscribe, unsubscribe);

    /// <summary>
    /// Can be called again after more Add calls. Entries that are already attached skip themselves,
    /// so each handler is attached at most once.
    /// </summary>
    public void SubscribeAll()
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        foreach (var subscription in _subscriptions)
            subscription.Subscribe();
    }

    /// <summary>
    /// Not guarded by disposal. After Dispose the list is empty, so this does nothing. Before that,
    /// the entries stay registered and SubscribeAll can reattach them.
    /// </summary>
    public void UnsubscribeAll()
    {
        // Reverse order to handle dependencies
        for (var i = _subscriptions.Count - 1; i >= 0; i--)
            _subscriptions[i].Unsubscribe();
    }

    public void Dispose()
    {
        if (_isDisposed)
            return;

        // Detach before clearing, because once the list is emptied there is no way left to remove
        // the handlers.
        UnsubscribeAll();
        _subscriptions.Clear();
        _isDisposed = true;
    }
}

/// <summary>
/// Internal subscription wrapper that stores typed delegates.
/// This type is generic but never exposed in public signatures.
/// </summary>
internal sealed class EventSubscription<TDelegate> : IEventSubscription
    where TDelegate : Delegate
{
    private readonly TDelegate _handler;
    private readonly Action<TDelegate> _subscribe;
    private readonly Action<TDelegate> _unsubscribe;
    private bool _isSubscribed;

    public EventSubscription(
        TDelegate handler,
        Action<TDelegate> subscribe,
        Action<TDelegate> unsubscribe)
    {
        _handler = handler;
        _subscribe = subscribe;
        _unsubscribe = unsubscribe;
    }

    public void Subscribe()
    {
        if (_isSubscribed)
            return;

        // The flag is set only after the subscribe call returns. If that call throws, the entry
        // stays detached and a later SubscribeAll tries it again.
        _subscribe(_handler);
        _isSubscribed = true;
    }

    public void Unsubscribe()
    {
        if (!_isSubscribed)
            return;

        _unsubscribe(_handler);
        _isSubscribed = false;
    }
}
