/*
 * Declares a keyed debouncer for synchronous or task-returning actions, with cancel-all and
 * disposal.
 */
namespace Obvoto.Prompter.Helpers;

public interface IDebouncer : IDisposable
{
    void Debounce(string key, Action action);
    void Debounce(string key, Func<Task> asyncAction);
    void CancelAll();
}
