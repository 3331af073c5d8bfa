/*
 * A WinUI drop-down button that exposes three bindable dependency properties: a supported-flag
 * wrapper for low latency monitoring, a ducking view model and a delete-routing command. Its only
 * behaviour in code is a click handler that hides the FxSwitchContextMenuFlyout.
 */
namespace Obvoto.WaveLink.Views.Resources.FxControls;

using ViewModels.Ducking;
using ViewModels.Misc;
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

/// <summary>
/// A DropDownButton with a context menu, that must have low latency monitoring supported to be visible.
/// </summary>
public sealed partial class FxSwitchContextMenuButton : DropDownButton
{
    /// <summary>
    /// Registered with null metadata, so there is no default value and no change callback, and an
    /// unset property reads as null.
    /// </summary>
    public static readonly DependencyProperty IsLowLatencyMonitoringProperty =
        DependencyProperty.Register(nameof(IsLowLatencyMonitoring), typeof(SupportedProperty<bool>), typeof(FxSwitchContextMenuButton), null);

    public SupportedProperty<bool> IsLowLatencyMonitoring
    {
        get => (SupportedProperty<bool>)GetValue(IsLowLatencyMonitoringProperty);
        set => SetValue(IsLowLatencyMonitoringProperty, value);
    }

    public static readonly DependencyProperty IsDuckingProperty =
        DependencyProperty.Register(nameof(IsDucking), typeof(DuckingElementViewModel), typeof(FxSwitchContextMenuButton), null);

    public DuckingElementViewModel IsDucking
    {
        get => (DuckingElementViewModel)GetValue(IsDuckingProperty);
        set => SetValue(IsDuckingProperty, value);
    }

    /// <summary>
    /// Using PropertyMetadata(null) gives a null default and no change callback, the same effect as
    /// the null metadata above.
    /// </summary>
    public static readonly DependencyProperty DeleteRoutingCommandProperty =
        DependencyProperty.Register(nameof(DeleteRoutingCommand), typeof(ICommand), typeof(FxSwitchContextMenuButton), new PropertyMetadata(null));

    public ICommand DeleteRoutingCommand
    {
        get => (ICommand)GetValue(DeleteRoutingCommandProperty);
        set => SetValue(DeleteRoutingCommandProperty, value);
    }

    public FxSwitchContextMenuButton()
    {
        // This must run before the handler is used, because it loads the markup that sets
        // FxSwitchContextMenuFlyout.
        InitializeComponent();
    }

    /// <summary>
    /// This only hides the flyout and does not call DeleteRoutingCommand.
    /// </summary>
    public void DeleteRoutingButton_Click(object sender, RoutedEventArgs e)
    {
        FxSwitchContextMenuFlyout.Hide();
    }
}
