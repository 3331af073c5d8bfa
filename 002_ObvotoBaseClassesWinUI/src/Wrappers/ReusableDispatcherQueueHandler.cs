/*
 * Wraps a non-null DispatcherQueueHandler in a read-only struct that only this assembly can create
 * or unwrap.
 */
using Microsoft.UI.Dispatching;
using System;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

public readonly struct ReusableDispatcherQueueHandler
{
    internal ReusableDispatcherQueueHandler(DispatcherQueueHandler handler)
    {
        ArgumentNullException.ThrowIfNull(handler);
        Handler = handler;
    }

    internal DispatcherQueueHandler Handler { get; }
}
