using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Xaml.Interactivity;

namespace Obvoto.WaveLink.Views.Resources.Behaviors;

/// <summary>
/// Behavior for handling NavigationView compact mode behavior.
/// Sets the IsCompactMode attached property based on pane state.
/// </summary>
public sealed class NavigationViewCompactBehavior : Behavior<NavigationView>
{
    /// <summary>
    /// Identifies the IsCompactMode attached property that is set by the behavior.
    /// </summary>
    public static readonly DependencyProperty IsCompactModeProperty =
        DependencyProperty.RegisterAttached(
            "IsCompactMode",
            typeof(bool),
            typeof(NavigationViewCompactBehavior),
            new PropertyMetadata(false));

    /// <summary>
    /// Identifies the EnableCompactModeTooltip attached property.
    /// </summary>
    public static readonly DependencyProperty EnableCompactModeTooltipProperty =
        DependencyProperty.RegisterAttached(
            "EnableCompactModeTooltip",
            typeof(bool),
            typeof(NavigationViewCompactBehavior),
            new PropertyMetadata(false));

    /// <summary>
    /// Gets the IsCompactMode attached property value.
    /// </summary>
    /// <param name="obj">The dependency object to get the property from.</param>
    /// <returns>The IsCompactMode value.</returns>
    public static bool GetIsCompactMode(DependencyObject obj)
    {
        return (bool)obj.GetValue(IsCompactModeProperty);
    }

    /// <summary>
    /// Sets the IsCompactMode attached property value.
    /// </summary>
    /// <param name="obj">The dependency object to set the property on.</param>
    /// <param name="value">The IsCompactMode value to set.</param>
    public static void SetIsCompactMode(DependencyObject obj, bool value)
    {
        obj.SetValue(IsCompactModeProperty, value);
    }

    /// <summary>
    /// Gets the EnableCompactModeTooltip attached property value.
    /// </summary>
    /// <param name="obj">The dependency object to get the property from.</param>
    /// <returns>The EnableCompactModeTooltip value.</returns>
    public static bool GetEnableCompactModeTooltip(DependencyObject obj)
    {
        return (bool)obj.GetValue(EnableCompactModeTooltipProperty);
    }

    /// <summary>
    /// Sets the EnableCompactModeTooltip attached property value.
    /// </summary>
    /// <param name="obj">The dependency object to set the property on.</param>
    /// <param name="value">The EnableCompactModeTooltip value to set.</param>
    public static void SetEnableCompactModeTooltip(DependencyObject obj, bool value)
    {
        obj.SetValue(EnableCompactModeTooltipProperty, value);
    }

    /// <summary>
    /// Gets or sets whether to hide the NavigationView PaneFooter when in compact mode.
    /// </summary>
    /// <remarks>
    /// Note: We intentionally use a property here instead of registering as a dependency property,
    /// since we don't need to bind to this value from the XAML side.
    /// </remarks>
    public bool HidePaneFooterWhenCompact { get; set; }

    /// <inheritdoc />
    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.Loaded += OnNavigationViewLoaded;
        // Opening and closing share one handler because both only recompute the state from
        // IsPaneOpen.
        AssociatedObject.PaneOpening += OnPaneStateChanged;
        AssociatedObject.PaneClosed += OnPaneStateChanged;
    }

    /// <inheritdoc />
    protected override void OnDetaching()
    {
        // Unhooking all three handlers keeps a detached behavior from still changing the
        // NavigationView.
        AssociatedObject.Loaded -= OnNavigationViewLoaded;
        AssociatedObject.PaneOpening -= OnPaneStateChanged;
        AssociatedObject.PaneClosed -= OnPaneStateChanged;

        base.OnDetaching();
    }

    private void OnNavigationViewLoaded(object? sender, RoutedEventArgs e)
    {
        // UpdateCompactState already refreshes the layout, so loading refreshes it twice.
        UpdateCompactState();
        RefreshPaneLayout();
    }

    private void OnPaneStateChanged(NavigationView sender, object args)
    {
        UpdateCompactState();
    }

    private void UpdateCompactState()
    {
        // Compact here means only that the pane is not open, whatever the display mode.
        var isCompact = !AssociatedObject.IsPaneOpen;

        // Set the IsCompactMode property
        SetIsCompactMode(AssociatedObject, isCompact);

        // Handle PaneFooter visibility if enabled
        if (HidePaneFooterWhenCompact)
        {
            UpdatePaneFooterVisibility(isCompact);
        }

        // This refreshes on every pane state change so item content is laid out again for the new
        // width.
        RefreshPaneLayout();
    }

    private void RefreshPaneLayout()
    {
        // WinUI3 NavigationView doesn't have a public RenderPaneContent method.
        // Toggle a layout-affecting property to force the NavigationView to refresh its pane content.
        var currentBackButton = AssociatedObject.IsBackButtonVisible;
        var newBackButton = currentBackButton == NavigationViewBackButtonVisible.Collapsed
            ? NavigationViewBackButtonVisible.Visible
            : NavigationViewBackButtonVisible.Collapsed;

        // Setting the value to its opposite and then back leaves the property unchanged, but each
        // assignment is a change that makes the NavigationView update its layout. For example,
        // Auto becomes Collapsed and then Auto again, and Collapsed becomes Visible and then
        // Collapsed again. Both assignments must stay in this order, or the back button state is
        // altered for good.
        AssociatedObject.IsBackButtonVisible = newBackButton;
        AssociatedObject.IsBackButtonVisible = currentBackButton; // Restore original value
    }

    private void UpdatePaneFooterVisibility(bool isCompact)
    {
        // Hide the PaneFooter when in compact mode to save space
        if (AssociatedObject.PaneFooter is not null)
        {
            AssociatedObject.PaneFooter.Visibility = isCompact ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
