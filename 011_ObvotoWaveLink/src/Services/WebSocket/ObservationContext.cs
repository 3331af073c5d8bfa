using System.Collections.Specialized;
using System.ComponentModel;

namespace Obvoto.WaveLink.Services.WebSocket;

/// <summary>
/// Owns a set of event subscriptions made by the <see cref="WebSocketStatusProvider"/>
/// against a single target object (a wave link instance, a device, a channel, ...).
/// </summary>
/// <remarks>
/// Each subscription stores the handler delegate it was registered with, so subscribing
/// and unsubscribing always use the same <see cref="Delegate"/> instance.
///
/// The target is held strongly by this context for as long as the context exists.
/// </remarks>
internal sealed class ObservationContext<T>
{
    /// <summary>
    /// Registration order is kept, so subscribe and unsubscribe both walk the handlers in the order
    /// they were added.
    /// </summary>
    private readonly List<IEventSubscription> _subscriptions = [];

    public ObservationContext(T target)
    {
        Target = target;
    }

    /// <summary>
    /// The observed object. Retained for the lifetime of this context.
    /// </summary>
    public T Target { get; }

    /// <summary>
    /// Registers a delegate to be subscribed together with this context.
    /// </summary>
    /// <remarks>
    /// The delegate is passed both to <paramref name="subscribe"/> and
    /// <paramref name="unsubscribe"/>. Since the subscription stores a reference to the
    /// identical delegate instance, <c>unsubscribe</c> always names exactly the registered
    /// delegate.
    /// </remarks>
    public ObservationContext<T> AddGeneric<TDelegate>(TDelegate handler, Action<TDelegate> subscribe,
        Action<TDelegate> unsubscribe) where TDelegate : Delegate
    {
        // The same handler instance is stored once and reused for both calls, which is what lets
        // the event's remove accessor find it.
        _subscriptions.Add(new EventSubscription<TDelegate>(handler, subscribe, unsubscribe));
        // Returning the context lets callers chain several registrations before calling
        // SubscribeAll.
        return this;
    }

    /// <summary>
    /// Registers a <see cref="INotifyPropertyChanged.PropertyChanged"/> handler.
    /// </summary>
    public ObservationContext<T> Add(PropertyChangedEventHandler handler,
        Action<PropertyChangedEventHandler> subscribe,
        Action<PropertyChangedEventHandler> unsubscribe) =>
        AddGeneric(handler, subscribe, unsubscribe);

    /// <summary>
    /// Registers a <see cref="INotifyCollectionChanged.CollectionChanged"/> handler.
    /// </summary>
    public ObservationContext<T> Add(NotifyCollectionChangedEventHandler handler,
        Action<NotifyCollectionChangedEventHandler> subscribe,
        Action<NotifyCollectionChangedEventHandler> unsubscribe) =>
        AddGeneric(handler, subscribe, unsubscribe);

    /// <summary>
    /// Subscribes every registered event. Must be called where <see cref="Target"/> events
    /// may be raised (the UI thread).
    /// </summary>
    public void SubscribeAll()
    {
        // Nothing guards against calling this twice, and a second call attaches every handler
        // again, so each event would then fire it twice.
        foreach (var subscription in _subscriptions)
        {
            subscription.Subscribe();
        }
    }

    /// <summary>
    /// Unsubscribes every registered event.
    /// </summary>
    public void UnsubscribeAll()
    {
        // Unsubscribing something never subscribed is left to the event's remove accessor;
        // standard events ignore a delegate they do not hold.
        foreach (var subscription in _subscriptions)
        {
            subscription.Unsubscribe();
        }
    }
}

/// <summary>
/// One event subscription made through an <see cref="ObservationContext{T}"/>.
/// The concrete type keeps the delegate strongly typed without per-event subclasses.
/// </summary>
internal sealed class EventSubscription<TDelegate>(TDelegate handler, Action<TDelegate> subscribe, Action<TDelegate> unsubscribe) : IEventSubscription
    where TDelegate : Delegate
{
    /// <summary>
    /// The captured handler is the same reference for both calls, so subscribe and unsubscribe
    /// always pass an identical delegate.
    /// </summary>
    public void Subscribe() => subscribe(handler);
    public void Unsubscribe() => unsubscribe(handler);
}
