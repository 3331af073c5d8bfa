/*
 * Turns a shortcut binding, or one virtual key, into display text.
 */
using Windows.System;

namespace Obvoto.BaseClasses.Core.Shortcuts;

public interface IShortcutDisplayFormatter
{
    string Format(ShortcutBinding binding);
    string FormatKey(VirtualKey key);
}
