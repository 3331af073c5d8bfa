/*
 * A navigation group with observable child items, a visibility flag and an on-demand realize step.
 */
using System.Collections.ObjectModel;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.FlatSiblingGroup;

public interface INavigationGroupItem<TChild>
    where TChild : INavigationGroupChildItem
{
    ObservableCollection<TChild> SubItems { get; }

    bool AreSubItemsVisible { get; set; }

    void RealizeSubItems();
}
