/*
 * Handles a completion that can arrive before its target instance exists: OnCompleted only records
 * the early completion, and OnReady runs the callback once the instance is supplied.
 */
namespace Obvoto.WaveLink.Services.WaveCast;

public sealed class EarlyCompletionGuard<T> where T : class
{
    private T? _instance;
    private bool _completedEarly;

    public void OnCompleted(Action<T> onComplete)
    {
        if (_instance == null)
        {
            // The callback passed here is not stored, so the one given to OnReady is the one that
            // runs.
            _completedEarly = true;
            return;
        }

        onComplete(_instance);
    }

    public void OnReady(T instance, Action<T> onComplete)
    {
        _instance = instance;
        if (_completedEarly)
        {
            onComplete(instance);
        }
    }
}
