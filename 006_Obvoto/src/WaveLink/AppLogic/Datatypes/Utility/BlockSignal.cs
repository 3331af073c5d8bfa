namespace Obvoto.WaveLink.AppLogic.Datatypes.Utility;

/// <summary>
/// A ref struct holds a ref field, so it cannot be boxed or outlive the stack frame that owns the
/// flag.
/// </summary>
/// <remarks>
/// Sets the flag for the span of a using block and gives it back its earlier value on Dispose, so
/// nested blocks leave the flag set until the outermost one ends.
/// </remarks>
public ref struct BlockSignal
{
    private ref bool _flag;
    private readonly bool _originalValue;

    public BlockSignal(ref bool flag)
    {
        _flag = ref flag;
        _originalValue = flag;
        flag = true;
    }

    public void Dispose() => _flag = _originalValue;
}
