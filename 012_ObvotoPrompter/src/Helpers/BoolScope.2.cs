/*
 * Sets a referenced flag true on creation and false on Dispose, bracketing a using block.
 */
namespace Obvoto.Prompter.Helpers;

internal ref struct BoolScope
{
    private ref bool _flag;

    public BoolScope(ref bool flag)
    {
        _flag = ref flag;
        _flag = true;
    }
    
    public void Dispose()
    {
        _flag = false;
    }
}
