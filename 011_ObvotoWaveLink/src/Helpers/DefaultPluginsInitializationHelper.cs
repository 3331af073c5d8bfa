/*
 * Runs each registered callback when the audio plugin host reports that its default plugins are
 * initialized, or right away if they already are. Every callback is wrapped in an event handler
 * and stored in a map keyed by the callback. Whichever path reaches TryExecuteCallback first
 * removes the entry and unsubscribes, and the later path finds nothing and skips it. Dispose
 * unsubscribes the handlers still waiting.
 */
namespace Obvoto.WaveLink.Helpers;

using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

internal class DefaultPluginsInitializationHelper : IDisposable
{
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly Dictionary<Action, EventHandler>   _initializationCallbackMap = [];
    private          object                               _initMapLock = new ();

    public DefaultPluginsInitializationHelper(IAudioPluginHostService audioPluginHostService)
    {
        _audioPluginHostService = audioPluginHostService;
    }

    public void AddInitializationCallback(Action callback)
    {
        EventHandler eventCallback = (sender, e) => TryExecuteCallback(callback);

        lock (_initMapLock)
        {
            _initializationCallbackMap[callback] = eventCallback;
        }

        // Subscribing before reading the flag means an initialization that lands between the two
        // steps is still seen, and the map lookup keeps it from running twice.
        _audioPluginHostService.DefaultPluginsInitialized += eventCallback;

        if (_audioPluginHostService.AreDefaultPluginsInitialized)
        {
            TryExecuteCallback(callback);
        }
    }

    public void Dispose()
    {
        lock (_initMapLock)
        {
            foreach (EventHandler eventCallback in _initializationCallbackMap.Values)
            {
                _audioPluginHostService.DefaultPluginsInitialized -= eventCallback;
            }
        }
    }

    private void TryExecuteCallback(Action callback)
    {
        bool callbackWasExecuted = false;

        lock (_initMapLock)
        {
            if (_initializationCallbackMap.ContainsKey(callback))
            {
                EventHandler eventCallback = _initializationCallbackMap[callback];
                _audioPluginHostService.DefaultPluginsInitialized -= eventCallback;
                _initializationCallbackMap.Remove(callback);

                callbackWasExecuted = true;
            }
        }

        if (callbackWasExecuted)
        {
            // Invoked after the lock is released, so a slow callback does not block other threads
            // that are registering or firing.
            callback();
        }
    }
}
