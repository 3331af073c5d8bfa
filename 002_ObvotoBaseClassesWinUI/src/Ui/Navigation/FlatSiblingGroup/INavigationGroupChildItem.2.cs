namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.FlatSiblingGroup;

/// <summary>
/// Wraps a child getting added to a <see cref="INavigationGroupItem{TChild}.SubItems"/> collection by the binding
/// engine.
/// </summary>
public interface INavigationGroupChildItem
{
    /// <summary>
    /// A flag that is locked to <see langword="true"/> if the <see cref="INavigationGroupItem{TChild}.SubItems"/>
    /// cache contains this sub item.
    /// <br />
    /// This value gets raised at the group level.
    /// </summary>
    public bool IsVisibleAsSibling
    {
        // Reads true while the SubItems cache contains this child.
        get;
        // The group sets this value, not the child itself, which is why it lags behind
        // AreSubItemsVisible.
        set;
    }
}
