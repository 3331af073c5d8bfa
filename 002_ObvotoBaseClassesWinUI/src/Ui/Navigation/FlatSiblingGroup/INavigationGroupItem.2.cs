using System.Collections.ObjectModel;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.FlatSiblingGroup;

/// <summary>
/// Represents the data source for a top-level navigation item that groups multiple subitems as
/// siblings.
/// </summary>
public interface INavigationGroupItem<TChild> where TChild : INavigationGroupChildItem
{
    /// <summary>
    /// List of subitems.
    /// </summary>
    public abstract ObservableCollection<TChild> SubItems { get; }

    /// <summary>
    /// Provides the current state about whether the service deems the subitems as visible.
    /// </summary>
    /// <remarks>
    /// There is some delay between when this value becomes <see langword="true"/> and when
    /// <see cref="INavigationGroupChildItem.IsVisibleAsSibling"/>. This is due to how we can
    /// determine this prop based on <see cref="IWindowService.IsMinimizedView"/> and when a
    /// <see cref="IMenuItem"/> gets marked as selected.
    /// </remarks>
    public abstract bool AreSubItemsVisible { get; set; }

    /// <summary>
    /// Forces the <see cref="SubItems"/> collection to be numerated. This is an exposed method
    /// that can be used to bypass a lazy loading approach and forcibly retrieve the subitems.
    /// </summary>
    public abstract void RealizeSubItems();
}
