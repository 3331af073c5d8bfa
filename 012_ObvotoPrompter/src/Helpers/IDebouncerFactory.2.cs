namespace Obvoto.Prompter.Helpers
{
    /// <summary>
    /// IDebouncer is IDisposable, so whoever calls Create should dispose the result.
    /// </summary>
    public interface IDebouncerFactory
    {
        // The factory creates instances with the specific timing requested
        IDebouncer Create(TimeSpan delay);
    }
}
