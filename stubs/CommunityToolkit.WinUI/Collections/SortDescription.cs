// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): sorts by a property
// (or by the items themselves when the name is empty), with an optional comparer.
using System.Collections;

namespace CommunityToolkit.WinUI.Collections;

public class SortDescription
{
    public SortDescription(string propertyName, SortDirection direction, IComparer? comparer = null)
    {
        PropertyName = propertyName;
        Direction = direction;
        Comparer = comparer ?? System.Collections.Comparer.Default;
    }

    public string PropertyName { get; }

    public SortDirection Direction { get; }

    public IComparer Comparer { get; }
}
