/*
 * Builds debouncers, each set up with the delay passed to Create.
 */
namespace Obvoto.Prompter.Helpers;

public interface IDebouncerFactory
{
    IDebouncer Create(TimeSpan delay);
}
