/*
 * Maps a Windows virtual key to a character, or to null.
 */
using Windows.System;

namespace Obvoto.BaseClasses.Core.Shortcuts;

public interface IKeyboardLayoutMap
{
    char? GetCharacter(VirtualKey key);
}
