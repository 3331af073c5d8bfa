namespace Obvoto.WaveLink.AppLogic.Datatypes.Utility;

/// <summary>
/// A ref struct holds a ref field, so it cannot be boxed or outlive the stack frame that owns the
/// flag.
/// </summary>
public ref struct BlockSignal
{
    private ref bool _flag;
    private readonly bool _originalValue;
}
