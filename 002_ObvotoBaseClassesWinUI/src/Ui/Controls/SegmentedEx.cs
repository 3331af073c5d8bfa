using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>
/// A segmented control whose items take their icon, tool tip, automation name and id, and whether they are
/// enabled from members of the items; with <see cref="ForceSingleSelection"/> one item always stays selected.
/// </summary>
public partial class SegmentedEx : Segmented
{
    public SegmentedEx()
    {
        SelectionChanged += OnSelectionChanged;
    }

    /// <summary>Turns an item into the <see cref="IconElement"/> of its segment.</summary>
    public IValueConverter? IconConverter { get; set; }

    /// <summary>Shows the icons alone, without the items' text.</summary>
    public bool IsIconOnly { get; set; }

    public string? TooltipPath { get; set; }

    public IValueConverter? TooltipConverter { get; set; }

    public string? AutomationNamePath { get; set; }

    public IValueConverter? AutomationNameConverter { get; set; }

    /// <summary>The member of an item whose value, after <see cref="AutomationIdPrefix"/>, is its segment's automation id.</summary>
    public string? AutomationIdMemberPath { get; set; }

    public string? AutomationIdPrefix { get; set; }

    /// <summary>The boolean member of an item that tells whether the item can be chosen.</summary>
    public string? ItemEnabledMemberPath { get; set; }

    /// <summary>Keeps one item selected: a click on the selected item doesn't clear the selection.</summary>
    public bool ForceSingleSelection { get; set; }

    protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
    {
        base.PrepareContainerForItemOverride(element, item);
        if (element is not SegmentedItem container)
        {
            return;
        }
        ItemContainerBindings.Bind(container, SegmentedItem.IconProperty, item, null, IconConverter);
        if (IsIconOnly)
        {
            container.Content = null;
        }
        ItemContainerBindings.Bind(container, ToolTipService.ToolTipProperty, item, TooltipPath, TooltipConverter);
        ItemContainerBindings.Bind(container, AutomationProperties.NameProperty, item, AutomationNamePath, AutomationNameConverter);
        ItemContainerBindings.Bind(container, IsEnabledProperty, item, ItemEnabledMemberPath);
        if (AutomationIdMemberPath is not null || AutomationIdPrefix is not null)
        {
            var id = string.IsNullOrEmpty(AutomationIdMemberPath)
                ? item.ToString()
                : item.GetType().GetProperty(AutomationIdMemberPath)?.GetValue(item)?.ToString();
            AutomationProperties.SetAutomationId(container, AutomationIdPrefix + id);
        }
    }

    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (ForceSingleSelection && SelectedItem is null && e.RemovedItems.Count > 0)
        {
            SelectedItem = e.RemovedItems[0];
        }
    }
}
