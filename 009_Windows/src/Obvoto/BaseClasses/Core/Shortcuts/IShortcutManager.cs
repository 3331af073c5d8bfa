namespace Obvoto.BaseClasses.Core.Shortcuts;

/// <summary>
///     Manages shortcut bindings for actions.
/// </summary>
public interface IShortcutManager
{
    /// <summary>
    ///     Current bindings (modifiable).
    /// </summary>
    IReadOnlyDictionary<string, ShortcutBinding> Bindings { get; }

    /// <summary>
    ///     Default bindings (read-only, plugin-defined).
    /// </summary>
    IReadOnlyDictionary<string, ShortcutBinding> Defaults { get; }

    /// <summary>
    ///     Assigns a shortcut to an action. Returns false if conflict exists or reserved by OS.
    /// </summary>
    bool Assign(string actionId, ShortcutBinding binding);

    /// <summary>
    ///     Removes the shortcut assignment for an action.
    /// </summary>
    void Unassign(string actionId);

    /// <summary>
    ///     Resets a single action to its default binding.
    /// </summary>
    void ResetOne(string actionId);

    /// <summary>
    ///     Resets all bindings to defaults.
    /// </summary>
    void ResetAll();

    /// <summary>
    ///     Checks for conflicts with existing shortcuts.
    /// </summary>
    string? GetConflict(ShortcutBinding binding);

    /// <summary>
    ///     Checks if a shortcut is reserved by the OS.
    /// </summary>
    bool IsReservedByOS(ShortcutBinding binding);

    /// <summary>
    ///     Saves current bindings to persistence via ISettingsService.
    /// </summary>
    void Save();

    /// <summary>
    ///     Loads bindings from persistence and reconciles with defaults.
    /// </summary>
    void Load();
}
