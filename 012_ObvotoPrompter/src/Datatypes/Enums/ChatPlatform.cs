/*
 * Lists the three chat platforms the program can tell apart.
 */
namespace Obvoto.Prompter.Datatypes.Enums;

public enum ChatPlatform
{
    Twitch,
    YouTube,
    Kick,
}
