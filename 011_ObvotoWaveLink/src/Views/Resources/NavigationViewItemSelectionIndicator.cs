using System;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// Provides an attached property that controls the visibility of the <c>NavigationViewItem</c>'s
/// selection indicator (the template element named <c>SelectionIndicator</c>).
///
/// The indicator is shown or hidden by setting its opacity, so the item's template and visual
/// states stay untouched.
/// </summary>
public static class NavigationViewItemSelectionIndicator
{
    /// <summary>
    /// Name of the selection indicator element in the <c>NavigationViewItem</c> control template.
    /// </summary>
    private const string SelectionIndicatorPartName = "SelectionIndicator";

    /// <summary>
    /// Identifies the <c>IsVisible</c> attached property, set on a <c>NavigationViewItem</c>.
    /// </summary>
    public static readonly DependencyProperty IsVisibleProperty =
        DependencyProperty.RegisterAttached(
            "IsVisible",
            typeof(bool),
            typeof(NavigationViewItemSelectionIndicator),
            new PropertyMetadata(false, OnIsVisibleChanged));

    /// <summary>
    /// Gets the selection-indicator visibility of <paramref name="obj"/>.
    /// </summary>
    /// <param name="obj">The <c>NavigationViewItem</c>.</param>
    /// <returns><see langword="true"/> if the indicator should be drawn; <see langword="false"/> if it should be hidden.</returns>
    public static bool GetIsVisible(DependencyObject obj) => (bool)obj.GetValue(IsVisibleProperty);

    /// <summary>
    /// Sets the selection-indicator visibility of <paramref name="obj"/>.
    /// </summary>
    /// <param name="obj">The <c>NavigationViewItem</c>.</param>
    /// <param name="value"><see langword="true"/> to draw the indicator; <see langword="false"/> to hide it.</param>
    public static void SetIsVisible(DependencyObject obj, bool value) => obj.SetValue(IsVisibleProperty, value);

    private static void OnIsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // The property may be set on other elements; those are ignored.
        if (d is not NavigationViewItem item)
        {
            return;
        }

        // The selection indicator only exists after the template is applied, so apply
        // immediately when available and otherwise defer to the item's Loaded event.
        if (TryApply(item))
        {
            return;
        }

        // Removing first keeps repeated value changes before load from subscribing the handler
        // more than once.
        item.Loaded -= OnItemLoaded;
        item.Loaded += OnItemLoaded;
    }

    private static void OnItemLoaded(object sender, RoutedEventArgs e)
    {
        var item = (NavigationViewItem)sender;
        // The handler is one-shot; later changes go through OnIsVisibleChanged, which applies
        // directly once the template exists.
        item.Loaded -= OnItemLoaded;
        // If the indicator is still not found, the value is not applied and no retry is scheduled.
        TryApply(item);
    }

    private static bool TryApply(NavigationViewItem item)
    {
        // The search is by element name among descendants, so it depends on the template keeping
        // that name.
        if (item.FindDescendant(SelectionIndicatorPartName, StringComparison.Ordinal) is not FrameworkElement indicator)
        {
            return false;
        }

        // Opacity is set rather than Visibility so the template's visual states, which may drive
        // Visibility, still work.
        indicator.Opacity = GetIsVisible(item) ? 1 : 0;
        return true;
    }
}
