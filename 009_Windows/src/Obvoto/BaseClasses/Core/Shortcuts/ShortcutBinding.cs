using Windows.System;

namespace Obvoto.BaseClasses.Core.Shortcuts;

/// <summary>A key with its modifiers, bound to the action <see cref="ActionId"/>.</summary>
public record struct ShortcutBinding
{
    public ShortcutBinding()
    {
    }

    /// <summary>The action the shortcut triggers; empty while it is only recorded.</summary>
    public string ActionId { get; init; } = string.Empty;

    public VirtualKey Key { get; init; }

    public bool Ctrl { get; init; }

    public bool Shift { get; init; }

    public bool Alt { get; init; }

    /// <summary>Whether the shortcut triggers its action; a disabled one is kept but not registered.</summary>
    public bool Enabled { get; init; }

    /// <summary>Whether the key and modifiers are those of <paramref name="other"/>, whatever the actions.</summary>
    public readonly bool HasSameKeys(ShortcutBinding other)
        => Key == other.Key && Ctrl == other.Ctrl && Shift == other.Shift && Alt == other.Alt;
}
