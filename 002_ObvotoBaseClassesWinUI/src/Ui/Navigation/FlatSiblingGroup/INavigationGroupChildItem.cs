/*
 * Lets a child navigation item be shown or hidden as a sibling.
 */
namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.FlatSiblingGroup;

public interface INavigationGroupChildItem
{
    bool IsVisibleAsSibling { get; set; }
}
