using System;

namespace Obvoto.Prompter.Datatypes;

/// <summary>
/// Provides data for events that notify when a value has changed.
/// </summary>
/// <typeparam name="T">The type of the value.</typeparam>
internal class ValueChangedEventArgs<T> : EventArgs
{
    /// <summary>
    /// Gets the old value before the change.
    /// </summary>
    public required T OldValue { get; init; }

    /// <summary>
    /// Gets the new value after the change.
    /// </summary>
    public required T NewValue { get; init; }
}
