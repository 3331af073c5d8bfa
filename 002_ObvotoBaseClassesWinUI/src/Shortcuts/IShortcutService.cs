using Obvoto.BaseClasses.Core.Shortcuts;
using System.Collections.Generic;

namespace Obvoto.BaseClasses.WinUI.Shortcuts;

/// <summary>
/// Manages action activation and binding against a synchronized manager.
/// </summary>
public interface IShortcutService
{
    /// <summary>
    /// Supplies the native window handle that the service's hotkeys are registered against. Its
    /// hotkey messages provide the IDs given to ProcessHotkeyMessage.
    /// </summary>
    void Initialize(nint hwnd);

    /// <summary>
    /// Registers an action through the synchronized manager.
    /// </summary>
    void RegisterAction(ActionDefinition definition);

    /// <summary>
    /// Fires an action through the synchronized manager.
    /// </summary>
    void ProcessHotkeyMessage(int hotkeyId);

    /// <summary>
    /// Gets registered actions sorted by ID.
    /// </summary>
    IReadOnlyList<ActionDefinition> GetActions();

    /// <summary>
    /// Gets the synchronized manager used for action and binding storage.
    /// </summary>
    IShortcutManager Manager { get; }

    /// <summary>
    /// Unregisters every hotkey. RefreshHotkeys differs: it removes only stale bindings and
    /// registers missing ones.
    /// </summary>
    void UnregisterAllHotkeys();

    /// <summary>
    /// Registers missing hotkeys and unregisters stale hotkeys.
    /// </summary>
    /// <returns>The action IDs using bindings that could not be registered.</returns>
    IReadOnlyCollection<string> RefreshHotkeys();

    /// <summary>
    /// Gets the action IDs whose last hotkey registration attempt failed.
    /// </summary>
    IReadOnlyCollection<string> FailedActionIds { get; }
}
