using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Xaml.Interactivity;

namespace Obvoto.BaseClasses.WinUI.Ui.Behaviors;

/// <summary>
/// Dresses a navigation view's settings item: a blue dot (an info badge) while <see cref="IsBlueDotVisible"/>,
/// e.g. while an update waits, an automation id, and whether invoking it selects it.
/// </summary>
public sealed partial class NavigationViewSettingsItemBehavior : Behavior<NavigationView>
{
    public static readonly DependencyProperty IsBlueDotVisibleProperty = DependencyProperty.Register(
        nameof(IsBlueDotVisible), typeof(bool), typeof(NavigationViewSettingsItemBehavior), new PropertyMetadata(false, (d, _) => ((NavigationViewSettingsItemBehavior)d).Apply()));

    public bool IsBlueDotVisible { get => (bool)GetValue(IsBlueDotVisibleProperty); set => SetValue(IsBlueDotVisibleProperty, value); }

    public string AutomationId { get; set; } = "NavigationView_SettingsItem";

    /// <summary>Whether invoking the settings item selects it; false when it opens something (a dialog) instead of a page.</summary>
    public bool SelectsOnInvoked { get; set; } = true;

    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.Loaded += OnLoaded;
        Apply();
    }

    protected override void OnDetaching()
    {
        AssociatedObject.Loaded -= OnLoaded;
        base.OnDetaching();
    }

    private void OnLoaded(object sender, RoutedEventArgs e) => Apply();

    private void Apply()
    {
        if (AssociatedObject?.SettingsItem is not NavigationViewItem item)
        {
            return;
        }
        AutomationProperties.SetAutomationId(item, AutomationId);
        item.SelectsOnInvoked = SelectsOnInvoked;
        item.InfoBadge = IsBlueDotVisible ? new InfoBadge() : null;
    }
}
