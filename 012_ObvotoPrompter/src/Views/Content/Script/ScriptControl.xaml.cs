/*
 * Shows a script list bound to a ScriptSelectionViewModel and makes each entry's edit button
 * visible only while that entry is hovered or holds keyboard focus. Pointer and focus handlers
 * find the button by name inside the entry and store it in one of two fields. They then recompute
 * the opacity of both the old and the new button. Sort menu clicks pass their Tag strings to the
 * view model's Browser, and the Is…Selected helpers report whether a given field is the selected
 * sort field.
 */
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Prompter.ViewModels.ScriptLibrary;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace Obvoto.Prompter.Views.Content.Script;

public sealed partial class ScriptControl : UserControl
{
    /// <summary>
    /// Registered with a null default, so the click handlers below assume the binding has supplied
    /// a view model before any menu item is clicked.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel),
        typeof(ScriptSelectionViewModel),
        typeof(ScriptControl),
        new PropertyMetadata(null));

    public ScriptSelectionViewModel ViewModel
    {
        get => (ScriptSelectionViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public ScriptControl()
    {
        InitializeComponent();
    }

    #region Child Elements

    /// <summary>
    /// Hover and keyboard focus are tracked separately, and a button stays visible while either
    /// field refers to it.
    /// </summary>
    private UIElement? _hoveredEditButton;
    private UIElement? _keyboardFocusedEditButton;

    private void ScriptEntry_PointerEntered(object sender, PointerRoutedEventArgs e)
    {
        SetHoveredEditButton(FindEditButton(sender as FrameworkElement));
    }

    private void ScriptEntry_PointerExited(object sender, PointerRoutedEventArgs e)
    {
        var editButton = FindEditButton(sender as FrameworkElement);
        // Clears the hover only if the exited entry owns the current hovered button, so a late
        // exit from one entry does not hide the button of an entry the pointer has already
        // entered.
        if (editButton == _hoveredEditButton)
        {
            SetHoveredEditButton(null);
        }
    }

    private void ScriptList_GotFocus(object sender, RoutedEventArgs e)
    {
        var focusedElement = e.OriginalSource as UIElement;
        // Focus that HasKeyboardFocus does not report as keyboard focus yields null here, which
        // clears the keyboard-focused button instead of showing one.
        var focusedItem = focusedElement?.HasKeyboardFocus() == true
            ? ItemContainerOf(focusedElement)
            : null;
        var entry = focusedItem?.ContentTemplateRoot as FrameworkElement;

        SetKeyboardFocusedEditButton(FindEditButton(entry));
    }

    private void ScriptList_LostFocus(object sender, RoutedEventArgs e)
    {
        SetKeyboardFocusedEditButton(null);
    }

    private void SetHoveredEditButton(UIElement? editButton)
    {
        var previousEditButton = _hoveredEditButton;
        _hoveredEditButton = editButton;

        // Both the old and the new button are refreshed: when hover moves from A to B, A drops to
        // 0 unless it is keyboard-focused, and B becomes 1.
        UpdateEditButtonOpacity(previousEditButton);
        UpdateEditButtonOpacity(editButton);
    }

    private void SetKeyboardFocusedEditButton(UIElement? editButton)
    {
        var previousEditButton = _keyboardFocusedEditButton;
        _keyboardFocusedEditButton = editButton;

        UpdateEditButtonOpacity(previousEditButton);
        UpdateEditButtonOpacity(editButton);
    }

    private void UpdateEditButtonOpacity(UIElement? editButton)
    {
        if (editButton is not null)
        {
            // A button focused by keyboard but no longer hovered keeps opacity 1; it becomes 0
            // only when neither field refers to it.
            editButton.Opacity = editButton == _hoveredEditButton || editButton == _keyboardFocusedEditButton ? 1 : 0;
        }
    }

    private static UIElement? FindEditButton(FrameworkElement? entry)
    {
        return entry?.FindName("ScriptEntry_EditButton") as UIElement;
    }

    /// <summary>
    /// Walks up the visual tree from the focused element to its ListViewItem, and returns null if
    /// no ancestor is one.
    /// </summary>
    private static ListViewItem? ItemContainerOf(DependencyObject? element)
    {
        var current = element;
        while (current is not null)
        {
            if (current is ListViewItem item)
            {
                return item;
            }

            current = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(current);
        }

        return null;
    }

    #endregion Child Elements


    #region UI Events

    private void SortFieldFlyoutItem_Click(object sender, RoutedEventArgs e)
    {
        // Items whose Tag is not a string are ignored.
        if (sender is MenuFlyoutItem { Tag: string tag })
        {
            ViewModel.Browser.SetSortField(tag);
        }
    }

    private void SortDirectionFlyoutItem_Click(object sender, RoutedEventArgs e)
    {
        // bool.TryParse accepts "true" or "false" in any letter case; any other tag is ignored and
        // the sort direction stays unchanged.
        if (sender is MenuFlyoutItem { Tag: string tag } &&
            bool.TryParse(tag, out var descending))
        {
            ViewModel.Browser.SetSortDirection(descending);
        }
    }

    private bool IsLastModifiedSortFieldSelected(ScriptLibrarySortField selectedField) =>
        selectedField == ScriptLibrarySortField.LastModified;

    private bool IsDateCreatedSortFieldSelected(ScriptLibrarySortField selectedField) =>
        selectedField == ScriptLibrarySortField.DateCreated;

    private bool IsNameSortFieldSelected(ScriptLibrarySortField selectedField) =>
        selectedField == ScriptLibrarySortField.Name;

    private bool IsLocationSortFieldSelected(ScriptLibrarySortField selectedField) =>
        selectedField == ScriptLibrarySortField.Location;

    #endregion UI Events

}
