using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.WaveLink.ViewModels.Navigation;

partial class NavigationItemClickableViewModel : ObservableObject, INavigationItemViewModel
{
    /// <summary>
    /// Gets or sets whether the selection of this item should keep the current expansion state.
    /// When true and IsSelected changes, IsExpanded will be reverted to its original value
    /// unless IsExpanded changes during the same property change notification cycle.
    /// </summary>
    public bool KeepExpansionStateOnSelection { get; set; }

    /// <summary>
    /// handle pointer pressed on the main grid.
    /// </summary>
    public virtual void NavigationViewItem_PointerPressed(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
    }
    #region Tracking State

    /// <summary>
    /// Set when the item becomes selected and cleared by the next IsExpanded change that reverts
    /// it.
    /// </summary>
    private bool _hasJustBeenSelected = false;
    /// <summary>
    /// Marks the IsExpanded change made by the revert itself so it is not reverted again.
    /// </summary>
    private bool _hasJustRevertedExpansionState = false;

    [ObservableProperty]
    private bool _isSelected;

    [ObservableProperty]
    private bool _isExpanded;

    #endregion

    #region Partial Methods

    /// <summary>
    /// Called when IsSelected changes.
    /// Records the selection moment to detect if IsExpanded also changes in the same cycle.
    /// </summary>
    partial void OnIsSelectedChanged(bool value)
    {
        if (value)
        {
            // Deselection does not reset the flag, so a pending revert can still apply to a later
            // expansion change.
            _hasJustBeenSelected = true;
        }
    }

    /// <summary>
    /// Called when IsExpanded changes.
    /// Reverts expansion state if the item just became selected and KeepExpansionStateOnSelection is enabled.
    /// </summary>
    partial void OnIsExpandedChanged(bool value)
    {
        // Avoid revert if this property change was initiated by a revert operation
        if (_hasJustRevertedExpansionState)
        {
            // The revert's own change is consumed here and the selection flag stays cleared.
            _hasJustRevertedExpansionState = false;
            return;
        }

        // Only revert if IsExpanded did NOT change during the same selection event
        // (if _hasJustBeenSelected is still true, the revert should not have happened yet)
        if (KeepExpansionStateOnSelection && _hasJustBeenSelected)
        {
            _hasJustBeenSelected = false;
            _hasJustRevertedExpansionState = true; // Avoid endless revert loop
            // Setting the opposite value re-enters this method once, where the guard flag stops a
            // second revert.
            IsExpanded = !value;
        }
    }

    #endregion
}
