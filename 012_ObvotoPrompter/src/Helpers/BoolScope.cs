/*
 * A stack-only struct that holds a reference to a caller's bool flag, not a copy of it.
 */
using Obvoto.Prompter.Models.Prompter.Display;

namespace Obvoto.Prompter.Helpers;

internal ref struct BoolScope
{
    private ref bool _flag;
}
