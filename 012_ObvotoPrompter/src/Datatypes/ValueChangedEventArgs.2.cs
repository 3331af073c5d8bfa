/*
 * Event payload carrying a value's previous and new state.
 */
using System;

namespace Obvoto.Prompter.Datatypes;

internal class ValueChangedEventArgs<T> : EventArgs
{
    public required T OldValue { get; init; }
    public required T NewValue { get; init; }
}
