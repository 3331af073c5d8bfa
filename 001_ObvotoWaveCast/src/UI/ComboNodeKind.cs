namespace Obvoto.WaveCast.UI;

/// <summary>
/// Kind of a node in a combo box list. Only Item nodes can be selected; headers and dividers only
/// structure the list.
/// </summary>
public enum ComboNodeKind
{
    Item = 0,
    Header = 1,
    Divider = 2,
}
