// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): an event
// handler that holds its subscriber only weakly. While the subscriber lives, OnEvent forwards to OnEventAction;
// once it has been collected, the next event runs OnDetachAction (which unhooks OnEvent from the source) instead.
namespace CommunityToolkit.WinUI.Helpers;

public sealed class WeakEventListener<TInstance, TSource, TEventArgs>
    where TInstance : class
{
    private readonly WeakReference<TInstance> _instance;

    public WeakEventListener(TInstance instance)
    {
        ArgumentNullException.ThrowIfNull(instance);
        _instance = new WeakReference<TInstance>(instance);
    }

    /// <summary>Called with the live subscriber, the event's sender and its arguments.</summary>
    public Action<TInstance, TSource, TEventArgs>? OnEventAction { get; set; }

    /// <summary>Unhooks this listener from the event source; run once.</summary>
    public Action<WeakEventListener<TInstance, TSource, TEventArgs>>? OnDetachAction { get; set; }

    public void OnEvent(TSource source, TEventArgs eventArgs)
    {
        if (_instance.TryGetTarget(out var instance))
        {
            OnEventAction?.Invoke(instance, source, eventArgs);
        }
        else
        {
            Detach();
        }
    }

    public void Detach()
    {
        var detach = OnDetachAction;
        OnDetachAction = null;
        detach?.Invoke(this);
    }
}
