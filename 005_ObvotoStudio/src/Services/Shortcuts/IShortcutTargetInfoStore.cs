namespace Obvoto.Studio.Services.Shortcuts;

/// <summary>
/// Caches target info for configured actions, so their controls stay visible when the
/// underlying device is unavailable (unplugged, or not yet enumerating at startup).
/// </summary>
internal interface IShortcutTargetInfoStore
{
    /// <summary>
    /// Gets the cached info for the shortcut action, or null if never seen.
    /// </summary>
    ShortcutTargetInfo? TryGet(string shortcutActionId);

    /// <summary>
    /// Caches the info for the shortcut action.
    /// </summary>
    void Remember(string shortcutActionId, ShortcutTargetInfo target);

    /// <summary>
    /// Removes the cached info for the shortcut action.
    /// </summary>
    void Forget(string shortcutActionId);
}
