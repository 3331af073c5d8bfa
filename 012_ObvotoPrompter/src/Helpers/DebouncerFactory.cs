/*
 * Creates Debouncers that share one TimeProvider, the system clock when none is given. Each
 * Debouncer gets its own delay.
 */
using System;

namespace Obvoto.Prompter.Helpers;

internal sealed class DebouncerFactory : IDebouncerFactory
{
    private readonly TimeProvider _timeProvider;

    public DebouncerFactory(TimeProvider? timeProvider = null)
    {
        _timeProvider = timeProvider ?? TimeProvider.System;
    }

    public IDebouncer Create(TimeSpan delay)
    {
        return new Debouncer(_timeProvider, delay);
    }
}
