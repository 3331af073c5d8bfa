using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.FlatSiblingGroup;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.UI.Dispatching;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Obvoto.WaveLink.ViewModels.Navigation;

/// <summary>
/// NavigationItemObvotoDeviceXLRProViewModel is a group header for XLR Pro with expandable sub-items (Inputs, Output, Scarlett Solo).
/// This is a group owner that uses FlatSiblingGroupPresenter for expansion/collapse functionality.
/// The sub-devices are managed as siblings in the canonical order, but presented as navigation views (not list items).
/// </summary>
internal partial class NavigationItemObvotoDeviceXLRProViewModel : NavigationItemClickableViewModel, INavigationGroupItem<NavigationItemXLRProSubDeviceViewModel>
{
    #region Events

    /// <summary>
    /// Event raised when a sub-item's parent device gets clicked.
    /// This causes the main XLR Pro page to be shown.
    /// </summary>
    public event EventHandler? ParentDeviceClicked;

    #endregion

    #region Properties

    /// <summary>
    /// Gets the ObvotoDevice from the XLR Pro ViewModel for navigation compatibility.
    /// </summary>
    public ObvotoDeviceXLRProViewModel ObvotoDeviceXLRPro { get; init; }

    /// <summary>
    /// Gets the sub-items collection for the expandable navigation group.
    /// </summary>
    public ObservableCollection<NavigationItemXLRProSubDeviceViewModel> SubItems { get; }

    /// <summary>
    /// Gets the glyph for the expansion chevron based on expansion state.
    /// Expanded: ChevronDown (E70E), Collapsed: ChevronRight (E70D)
    /// </summary>
    public string ChevronGlyph => AreSubItemsVisible ? "\uE70E" : "\uE70D";

    #endregion

    #region Group Item Properties

    /// <summary>
    /// Gets or sets whether the sub-items are visible (expanded).
    /// This is the primary property for group owner expansion/collapse functionality.
    /// Controlled by FlatSiblingGroupPresenter through interface implementation.
    /// Changes to this property trigger visibility propagation to sub-items.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ChevronGlyph))]
    private bool _areSubItemsVisible = true;

    #endregion

    /// <summary>
    /// Creates a new NavigationItemObvotoDeviceXLRProViewModel.
    /// </summary>
    /// <param name="obvotoDeviceXLRPro">The XLR Pro device viewmodel</param>
    public NavigationItemObvotoDeviceXLRProViewModel(ObvotoDeviceXLRProViewModel obvotoDeviceXLRPro)
    {
        ObvotoDeviceXLRPro = obvotoDeviceXLRPro;
        // Starts empty so RealizeSubItems can use a zero count as its "not yet realized" marker.
        SubItems = [];
    }

    #region Group Item Methods

    /// <summary>
    /// Realizes the sub-items collection by creating child NavigationItemXLRProSubDeviceViewModel instances.
    /// </summary>
    public void RealizeSubItems()
    {
        // Only realize once
        if (SubItems.Count == 0)
        {
            // Create sub-items based on the ObvotoDeviceXLRProViewModel sub-devices
            foreach (var subDevice in ObvotoDeviceXLRPro.SubDevices)
            {
                // Each sub-item gets the parent XLR Pro view model because its page listens to the
                // parent's audio routing events.
                var subItem = new NavigationItemXLRProSubDeviceViewModel(subDevice, ObvotoDeviceXLRPro)
                {
                    IsVisibleAsSibling = AreSubItemsVisible
                };
                // Sub-items copy the current expansion state at creation, so a group realized
                // while collapsed starts with hidden siblings.
                SubItems.Add(subItem);
            }
        }
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Handle pointer pressed on the main XLR Pro item.
    /// This triggers expansion/collapse via FlatSiblingGroupPresenter when IsSelected changes.
    /// Does nothing if sub-items are currently selected (and sub-items are visible).
    /// </summary>
    public override void NavigationViewItem_PointerPressed(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        // Expansion toggles only on a press of an already selected item; the first press just
        // selects it through the base handler.
        if (IsSelected)
        {
            // A press on the parent while one of its visible sub-items is selected keeps the group
            // open and skips selection.
            var anySubItemIsSelected = SubItems.Any(subItem => subItem.IsSelected);
            // If sub-items are currently selected AND sub-items are visible, don't collapse the parent device
            // This prevents nested expansion (XLR Pro > Sub-Device) by preventing eventual screen state mismatch on the setting engine's side unfortunately we can't just push a request on mouse down, we need to guesstimate the state dependign on the selection state.
            if (AreSubItemsVisible & anySubItemIsSelected)
            {
                // Returning here also skips the base handler, so selection and command execution
                // do not run for this press.
                return;
            }
            else
            {
                AreSubItemsVisible = !AreSubItemsVisible;
            }
        }
        // Reached after a toggle or when not yet selected, so the base handler still selects the
        // item and runs its command.
        base.NavigationViewItem_PointerPressed(sender, e); // Call base implementation to handle selection and command execution
    }

    /// <summary>
    /// Handle pointer pressed on the chevron glyph.
    /// Directly toggles expansion state without affecting selection state.
    /// </summary>
    public void NavigationViewItemChevron_PointerPressed(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        // Directly toggle expansion state without routing through selection
        AreSubItemsVisible = !AreSubItemsVisible;
        // Without this the press would bubble to the item and also run its selection and toggle
        // logic.
        e.Handled = true; // Prevent bubbling to parent navigation item
    }

    #endregion

    #region Event Management

    /// <summary>
    /// Subscribes to ParentDeviceClicked events from all sub-items.
    /// </summary>
    public void SubscribeToSubItemEvents()
    {
        // Only sub-items present now are subscribed; call after RealizeSubItems, and unsubscribe
        // before clearing SubItems.
        foreach (var subItem in SubItems)
        {
            subItem.ParentDeviceClicked += OnSubItemParentDeviceClicked;
        }
    }

    /// <summary>
    /// Unsubscribes from ParentDeviceClicked events from all sub-items.
    /// </summary>
    public void UnsubscribeFromSubItemEvents()
    {
        foreach (var subItem in SubItems)
        {
            // Removing a handler that was never added does nothing, so calling this twice is
            // harmless.
            subItem.ParentDeviceClicked -= OnSubItemParentDeviceClicked;
        }
    }

    private void OnSubItemParentDeviceClicked(object? sender, EventArgs e)
    {
        // Re-raised with this group as sender, whichever sub-item raised it.
        ParentDeviceClicked?.Invoke(this, e);
    }

    #endregion

    #region Partial Methods

    /// <summary>
    /// Called when AreSubItemsVisible changes.
    /// Propagates the visibility change to all sub-items.
    /// </summary>
    partial void OnAreSubItemsVisibleChanged(bool value)
    {
        // Keeps every sub-item's IsVisibleAsSibling in step with the header each time the
        // expansion state changes.
        FlatSiblingGroupPresenter.PropagateVisibility(SubItems, value);
    }

    #endregion
}
