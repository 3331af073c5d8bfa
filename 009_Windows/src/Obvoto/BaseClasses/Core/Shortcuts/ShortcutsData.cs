/*
 * Holds the stored form of the shortcuts: a format version and a list of flat entries that mirror
 * ShortcutBinding field for field. From and ToBinding copy all six fields both ways, so a binding
 * is unchanged by a save and load, and an entry whose Key is VirtualKey.None marks an action
 * without a shortcut.
 */
namespace Obvoto.BaseClasses.Core.Shortcuts;

/// <summary>The stored shortcut bindings (<see cref="ShortcutSettings.SavedBindings"/>).</summary>
public sealed class ShortcutsData
{
    /// <summary>The version of this format.</summary>
    public int Version { get; set; }

    public List<ShortcutBindingDto> Bindings { get; set; } = new();
}

/// <summary>One stored <see cref="ShortcutBinding"/>.</summary>
public sealed class ShortcutBindingDto
{
    public string ActionId { get; set; } = string.Empty;

    public Windows.System.VirtualKey Key { get; set; }

    public bool Ctrl { get; set; }

    public bool Shift { get; set; }

    public bool Alt { get; set; }

    public bool Enabled { get; set; }

    public static ShortcutBindingDto From(ShortcutBinding binding) => new()
    {
        ActionId = binding.ActionId,
        Key = binding.Key,
        Ctrl = binding.Ctrl,
        Shift = binding.Shift,
        Alt = binding.Alt,
        Enabled = binding.Enabled,
    };

    public ShortcutBinding ToBinding() => new()
    {
        ActionId = ActionId,
        Key = Key,
        Ctrl = Ctrl,
        Shift = Shift,
        Alt = Alt,
        Enabled = Enabled,
    };
}
