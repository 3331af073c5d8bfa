using Windows.System;

namespace Obvoto.BaseClasses.Core.Shortcuts;

/// <summary>
/// Identifies a single keyboard shortcut the app reserves: a key plus the
/// modifier keys that must be held with it. Modifiers participate in equality,
/// so the same key with different modifiers gives distinct entries.
/// </summary>
public sealed record ReservedKeyCombination(VirtualKey Key, bool Ctrl, bool Shift, bool Alt);
