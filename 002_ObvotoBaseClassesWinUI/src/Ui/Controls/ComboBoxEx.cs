using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>
/// A combo box whose items can be disabled by a member of the item (<see cref="ItemEnabledMemberPath"/>), have a
/// maximum width, and get an automation id from <see cref="ItemAutomationIdGenerator"/>.
/// </summary>
public partial class ComboBoxEx : ComboBox
{
    public static readonly DependencyProperty ItemEnabledMemberPathProperty = DependencyProperty.Register(
        nameof(ItemEnabledMemberPath), typeof(string), typeof(ComboBoxEx), new PropertyMetadata(null));

    public static readonly DependencyProperty ItemMaxWidthProperty = DependencyProperty.Register(
        nameof(ItemMaxWidth), typeof(double), typeof(ComboBoxEx), new PropertyMetadata(double.PositiveInfinity));

    /// <summary>The boolean member of an item that tells whether the item can be chosen.</summary>
    public string? ItemEnabledMemberPath
    {
        get => (string?)GetValue(ItemEnabledMemberPathProperty);
        set => SetValue(ItemEnabledMemberPathProperty, value);
    }

    public double ItemMaxWidth
    {
        get => (double)GetValue(ItemMaxWidthProperty);
        set => SetValue(ItemMaxWidthProperty, value);
    }

    /// <summary>Gives the automation id of an item's container.</summary>
    public Func<ComboBoxItem, string>? ItemAutomationIdGenerator { get; set; }

    protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
    {
        base.PrepareContainerForItemOverride(element, item);
        if (element is not ComboBoxItem container)
        {
            return;
        }
        container.MaxWidth = ItemMaxWidth;
        ItemContainerBindings.Bind(container, IsEnabledProperty, item, ItemEnabledMemberPath);
        if (ItemAutomationIdGenerator is { } generator)
        {
            AutomationProperties.SetAutomationId(container, generator(container));
        }
    }
}
