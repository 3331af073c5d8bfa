// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the direction of a sort.
namespace CommunityToolkit.WinUI.Collections;

public enum SortDirection
{
    Ascending,
    Descending,
}
