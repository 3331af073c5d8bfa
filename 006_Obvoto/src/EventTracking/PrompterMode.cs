/*
 * Prompter modes are text, chat or display, with Invalid at -1.
 */
namespace Obvoto.EventTracking;

public enum PrompterMode
{
    Invalid = -1,
    Text = 0,
    Chat = 1,
    Display = 2
}
