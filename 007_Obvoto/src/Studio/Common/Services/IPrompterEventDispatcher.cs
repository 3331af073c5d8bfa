namespace Obvoto.Studio.Common.Services;

/// <summary>
/// Interface for prompter event dispatchers.
/// </summary>
public interface IPrompterEventDispatcher
{
    /// <summary>
    /// Register a prompter event handler
    /// </summary>
    /// <param name="handler">The event handler to register</param>
    public void RegisterPrompterHandler(IPrompterEventHandler handler);

    /// <summary>
    /// Unregister a prompter event handler
    /// </summary>
    /// <param name="handler">The event handler to unregister</param>
    public void UnregisterPrompterHandler(IPrompterEventHandler handler);
}
