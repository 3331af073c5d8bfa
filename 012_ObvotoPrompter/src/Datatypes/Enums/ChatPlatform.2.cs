/*
 * Names the three chat services a chat connection can target.
 */
namespace Obvoto.Prompter.Datatypes.Enums;

internal enum ChatPlatform
{
    Twitch,
    YouTube,
    Kick
}
