using System;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// A binding's gap state (flag enum as Device = 1, Action = 2, Shortcut = 4).
/// </summary>
[Flags]
internal enum ShortcutBindingGap
{
    /// <summary>
    /// None means the binding is complete. Flags combine, e.g. Device | Shortcut = 5 for a
    /// disconnected device with no key.
    /// </summary>
    None = 0,

    /// <summary>The bound device is no longer connected.</summary>
    Device = 1,

    /// <summary>The bound device no longer has the bound action.</summary>
    Action = 2,

    /// <summary>The binding has no key combination yet.</summary>
    Shortcut = 4
}
