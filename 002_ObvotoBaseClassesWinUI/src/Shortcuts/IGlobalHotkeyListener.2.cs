using Obvoto.BaseClasses.Core.Shortcuts;

namespace Obvoto.BaseClasses.WinUI.Shortcuts;

/// <summary>
/// Listens for global hotkey presses and exposes them through a <see cref="HotkeyPressed"/> event.
/// </summary>
/// <remarks>
/// This is a convenience service — consumers are free to build their own listener implementation if needed.
/// </remarks>
public interface IGlobalHotkeyListener : IDisposable
{
    /// <summary>
    /// Raised when a registered global hotkey is pressed. The event argument is the CLR action ID.
    /// </summary>
    event EventHandler<string>? HotkeyPressed;

    /// <summary>
    /// Registers the given bindings for global hotkey detection.
    /// </summary>
    /// <param name="bindings">The bindings to register.</param>
    /// <returns>The set of action IDs whose registration failed (e.g. the combination is already taken by another application).</returns>
    IReadOnlyCollection<string> RegisterHotkeys(IEnumerable<ShortcutBinding> bindings);

    /// <summary>
    /// Removes all currently registered global hotkeys.
    /// </summary>
    void UnregisterAllHotkeys();

    /// <summary>
    /// Initializes the listener with the application's window handle so it can receive
    /// window messages via the default window procedure.
    /// </summary>
    void Initialize(nint hwnd);

    /// <summary>
    /// Processes a raw hotkey message dispatched from the owning window's message loop.
    /// </summary>
    void ProcessHotkeyMessage(int hotkeyId);
}
