/*
 * Direction through a script, encoded as the signed unit values +1 and -1.
 */
namespace Obvoto.Prompter.Rendering;

public enum PrompterScriptDirection
{
    Forward = 1,
    Backward = -1,
}
