namespace Obvoto.Prompter.Helpers
{
    /// <summary>
    /// The delay is fixed per instance by IDebouncerFactory.Create. Each key keeps its own pending
    /// action, so a call for one key does not cancel work queued under another.
    /// </summary>
    public interface IDebouncer : IDisposable
    {
        /// <summary>
        /// Schedules an action for a specific key. If an action for that 
        /// key is already pending, it cancels the old one and waits again.
        /// </summary>
        /// <param name="key">The unique identifier (e.g., Document ID).</param>
        /// <param name="action">The action to execute.</param>
        void Debounce(string key, Action action);
        
        /// <summary>
        /// Schedules an action for a specific key. If an action for that 
        /// key is already pending, it cancels the old one and waits again.
        /// </summary>
        /// <param name="key">The unique identifier (e.g., Document ID).</param>
        /// <param name="asyncAction">The action to execute.</param>
        void Debounce(string key, Func<Task> asyncAction);

        /// <summary>
        /// Cancels all pending actions immediately.
        /// </summary>
        void CancelAll();
    }
}
