using Obvoto.BaseClasses.Core.Shortcuts;
using System;
using System.Collections.Generic;

namespace Obvoto.BaseClasses.WinUI.Shortcuts;

/// <summary>
/// Interface for registering and unregistering global hotkeys.
/// </summary>
public interface IGlobalHotkeyListener : IDisposable
{
    /// <summary>
    /// Event raised when a registered hotkey is pressed. The action ID is passed as the event data.
    /// </summary>
    event EventHandler<string>? HotkeyPressed;

    /// <summary>
    /// Registers missing hotkey bindings and unregisters stale bindings.
    /// </summary>
    /// <param name="bindings">The bindings that should be registered.</param>
    /// <returns>The action IDs using bindings that could not be registered.</returns>
    IReadOnlyCollection<string> RegisterHotkeys(
        IEnumerable<ShortcutBinding> bindings);

    /// <summary>
    /// Unregisters all hotkeys.
    /// </summary>
    void UnregisterAllHotkeys();

    /// <summary>
    /// Binds the listener to a native window handle. Win32 global hotkeys are registered against a
    /// window, and the IDs passed to ProcessHotkeyMessage come from that window's hotkey messages.
    /// </summary>
    void Initialize(nint hwnd);

    /// <summary>
    /// Processes the hotkey message.
    /// </summary>
    /// <param name="hotkeyId">The hotkey ID from the message.</param>
    void ProcessHotkeyMessage(int hotkeyId);
}
