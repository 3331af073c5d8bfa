using Obvoto.BaseClasses.Core.Shortcuts;

namespace Obvoto.BaseClasses.WinUI.Shortcuts;

/// <summary>
/// Aggregate convenience service that owns an <see cref="IShortcutManager"/> and an
/// <see cref="IGlobalHotkeyListener"/>, exposes the hotkey-failure set observably, and
/// invokes registered action handlers on hotkey press.
/// </summary>
/// <remarks>
/// This is a convenience service — the manager and listener are directly available as
/// <see cref="Manager"/> and via <see cref="IGlobalHotkeyListener"/>, so consumers can
/// compose their own equivalent if they prefer.
/// </remarks>
public interface IShortcutService
{
    /// <summary>
    /// Initializes the owned <see cref="IGlobalHotkeyListener"/> with the application's window handle.
    /// </summary>
    void Initialize(nint hwnd);

    /// <summary>
    /// Registers an action definition (and its optional default binding) and its handler.
    /// </summary>
    /// <param name="definition">The action definition to register.</param>
    void RegisterAction(ActionDefinition definition);

    /// <summary>
    /// Forwards a raw hotkey message to the owned <see cref="IGlobalHotkeyListener"/>.
    /// </summary>
    /// <param name="hotkeyId">The hotkey ID from the <c>WM_HOTKEY</c> message.</param>
    void ProcessHotkeyMessage(int hotkeyId);

    /// <summary>
    /// Returns the list of all registered action definitions.
    /// </summary>
    IReadOnlyList<ActionDefinition> GetActions();

    /// <summary>
    /// Gets the underlying <see cref="IShortcutManager"/>, for callers that need direct
    /// manager access (CRUD, custom bindings, etc.).
    /// </summary>
    IShortcutManager Manager { get; }

    /// <summary>
    /// Removes all global hotkeys through the owned listener. The registered action definitions
    /// stay in place.
    /// </summary>
    void UnregisterAllHotkeys();

    /// <summary>
    /// Registers the current bindings again and returns the action IDs that failed. For example, if
    /// one of three bindings is already taken by another application, the result holds that single
    /// ID.
    /// </summary>
    IReadOnlyCollection<string> RefreshHotkeys();

    /// <summary>
    /// The failure set left by the latest registration. It is empty when every binding succeeded.
    /// </summary>
    IReadOnlyCollection<string> FailedActionIds { get; }
}
