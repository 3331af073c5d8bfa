/*
 * A searchable picker control that lets the user choose one DeviceAction from a list in a flyout,
 * and shows the chosen action's name and an optional warning icon. Opening the flyout clears the
 * search, rebuilds the filtered list and highlights the current action. Typing narrows the list in
 * place, arrow keys move the highlight, and Enter or a click writes the highlight to
 * SelectedAction and hides the flyout. _filteredActions is the single collection bound to the list
 * view. The label and the icon follow SelectedAction and IsWarningVisible through property-changed
 * callbacks.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.Common.Services.Devices;

namespace Obvoto.Studio.Ui;

internal sealed partial class ActionPickerControl : UserControl
{
    public static readonly DependencyProperty ActionsProperty = DependencyProperty.Register(
        nameof(Actions),
        typeof(IEnumerable<DeviceAction>),
        typeof(ActionPickerControl),
        new PropertyMetadata(null));

    /// <summary>
    /// Any change to SelectedAction, whether committed here or set from a binding, re-renders the
    /// label.
    /// </summary>
    public static readonly DependencyProperty SelectedActionProperty = DependencyProperty.Register(
        nameof(SelectedAction),
        typeof(DeviceAction),
        typeof(ActionPickerControl),
        new PropertyMetadata(null, (d, _) => ((ActionPickerControl)d).UpdateDisplay()));

    public static readonly DependencyProperty IsWarningVisibleProperty = DependencyProperty.Register(
        nameof(IsWarningVisible),
        typeof(bool),
        typeof(ActionPickerControl),
        new PropertyMetadata(false, (d, _) => ((ActionPickerControl)d).UpdateWarning()));

    /// <summary>
    /// Assigned once as the list's ItemsSource and only ever edited in place, so the list view
    /// keeps observing the same instance.
    /// </summary>
    private readonly ObservableCollection<DeviceAction> _filteredActions = [];

    public ActionPickerControl()
    {
        InitializeComponent();
        ActionListView.ItemsSource = _filteredActions;
        // Both defaults (null and false) set no change, so their callbacks never run at startup;
        // the label and icon are initialised explicitly instead.
        UpdateDisplay();
        UpdateWarning();
    }

    public IEnumerable<DeviceAction>? Actions
    {
        get => (IEnumerable<DeviceAction>?)GetValue(ActionsProperty);
        set => SetValue(ActionsProperty, value);
    }

    public DeviceAction? SelectedAction
    {
        get => (DeviceAction?)GetValue(SelectedActionProperty);
        set => SetValue(SelectedActionProperty, value);
    }

    public bool IsWarningVisible
    {
        get => (bool)GetValue(IsWarningVisibleProperty);
        set => SetValue(IsWarningVisibleProperty, value);
    }

    private void PickerFlyout_Opening(object sender, object e)
    {
        SearchTextBox.Text = string.Empty;
        RefreshFilteredActions();

        // The search was just cleared, so the current action is present if Actions contains it;
        // otherwise the first item is highlighted, or nothing if the list is empty.
        ActionListView.SelectedItem = SelectedAction is { } selected && _filteredActions.Contains(selected)
            ? selected
            : _filteredActions.FirstOrDefault();

        SearchTextBox.Focus(FocusState.Programmatic);
    }

    private void PickerFlyout_Opened(object sender, object e)
    {
        ScrollSelectionIntoView();
    }

    private void SearchTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        RefreshFilteredActions();

        // Filtering can drop the highlighted item and leave no selection; the first match becomes
        // the highlight so Enter still has a target.
        if (ActionListView.SelectedItem is null && _filteredActions.Count > 0)
        {
            ActionListView.SelectedIndex = 0;
        }

        ScrollSelectionIntoView();
    }

    /// <summary>
    /// Handling the keys on the search box lets arrows steer the list while focus stays in the text
    /// field; setting Handled keeps the box from also acting on them.
    /// </summary>
    private void SearchTextBox_PreviewKeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        switch (e.Key)
        {
            case Windows.System.VirtualKey.Down:
                MoveSelection(1);
                e.Handled = true;
                break;
            case Windows.System.VirtualKey.Up:
                MoveSelection(-1);
                e.Handled = true;
                break;
            case Windows.System.VirtualKey.Enter:
                // With no highlight, as when nothing matches, Enter only closes the flyout and
                // leaves SelectedAction as it was.
                CommitSelection(ActionListView.SelectedItem as DeviceAction);
                e.Handled = true;
                break;
        }
    }

    private void ActionListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        ScrollSelectionIntoView();
    }

    private void ActionListView_ItemClick(object sender, ItemClickEventArgs e)
    {
        CommitSelection(e.ClickedItem as DeviceAction);
    }

    private void MoveSelection(int offset)
    {
        if (_filteredActions.Count == 0)
        {
            return;
        }

        // With no selection, either key lands on index 0; otherwise the index steps and is
        // clamped, e.g. three items at index 2 plus Down gives 3, clamped to 2.
        var selectedIndex = ActionListView.SelectedIndex < 0 ? 0 : ActionListView.SelectedIndex + offset;
        ActionListView.SelectedIndex = Math.Clamp(selectedIndex, 0, _filteredActions.Count - 1);
    }

    private void CommitSelection(DeviceAction? action)
    {
        if (action is not null)
        {
            SelectedAction = action;
        }

        PickerFlyout.Hide();
    }

    private void ScrollSelectionIntoView()
    {
        if (ActionListView.SelectedItem is not { } selectedItem)
        {
            return;
        }

        // Forces a layout pass so the item's position reflects recent inserts and moves before
        // scrolling.
        ActionListView.UpdateLayout();
        ActionListView.ScrollIntoView(selectedItem);
    }

    private void RefreshFilteredActions()
    {
        var searchText = SearchTextBox.Text;
        var sourceActions = Actions ?? Array.Empty<DeviceAction>();
        // Blank text keeps every action; otherwise a culture-aware, case-insensitive substring
        // match on DisplayName, in source order.
        var orderedActions = string.IsNullOrWhiteSpace(searchText)
            ? sourceActions.ToList()
            : sourceActions.Where(action => action.DisplayName.Contains(searchText, StringComparison.CurrentCultureIgnoreCase)).ToList();

        // Removing from the end keeps earlier indices valid. Afterwards each position either
        // already matches, pulls its item forward, or inserts it, e.g. [A,B,C] to [C,A]: drop B,
        // then move C to 0.
        for (var i = _filteredActions.Count - 1; i >= 0; i--)
        {
            if (!orderedActions.Contains(_filteredActions[i]))
            {
                _filteredActions.RemoveAt(i);
            }
        }

        for (var i = 0; i < orderedActions.Count; i++)
        {
            if (i < _filteredActions.Count && Equals(_filteredActions[i], orderedActions[i]))
            {
                continue;
            }

            var existingIndex = _filteredActions.IndexOf(orderedActions[i]);
            if (existingIndex > i)
            {
                _filteredActions.Move(existingIndex, i);
                continue;
            }

            _filteredActions.Insert(i, orderedActions[i]);
        }
    }

    private void UpdateDisplay()
    {
        // Without a selection the label shows a localized prompt.
        DisplayText.Text = SelectedAction?.DisplayName ?? LocalizedString.Get("Shortcuts_SelectAction");
    }

    private void UpdateWarning()
    {
        // Collapsed rather than hidden, so the icon takes no space when off.
        WarningIcon.Visibility = IsWarningVisible ? Visibility.Visible : Visibility.Collapsed;
    }
}
