/*
 * Prompter scroll mode is Constant or VoiceSync, with Invalid at -1.
 */
namespace Obvoto.EventTracking;

public enum PrompterScrollMode
{
    Invalid = -1,
    Constant = 0,
    VoiceSync = 1
}
