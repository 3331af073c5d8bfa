/*
 * Holds one handler together with the delegates that attach and detach it, so any event can be
 * attached or detached later without knowing its type. A flag makes both operations idempotent.
 */
using System;

namespace Obvoto.Studio.Services.WebSocket.Devices;

internal sealed class EventSubscription<TDelegate> : IEventSubscription
    where TDelegate : Delegate
{
    private readonly TDelegate _handler;
    private readonly Action<TDelegate> _subscribe;
    private readonly Action<TDelegate> _unsubscribe;
    private bool _isSubscribed;

    public EventSubscription(TDelegate handler, Action<TDelegate> subscribe, Action<TDelegate> unsubscribe)
    {
        _handler = handler;
        _subscribe = subscribe;
        _unsubscribe = unsubscribe;
    }

    public void Subscribe()
    {
        if (_isSubscribed)
            return;

        _subscribe(_handler);
        // Set only after the subscribe delegate returns, so if it throws the subscription stays
        // marked as detached.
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
