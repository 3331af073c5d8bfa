/*
 * DataTemplateSelector that accepts only SidebarItems and picks the header, separator or item
 * template by the item's Type. Any other input, or a missing template, throws instead of returning
 * null.
 */
using System;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

// Picks a template by the item's kind; subclasses may choose templates for regular items.
public partial class SidebarTemplateSelector : DataTemplateSelector
{
	public DataTemplate? ItemTemplate { get; set; }
	public DataTemplate? HeaderTemplate { get; set; }
	public DataTemplate? SeparatorTemplate { get; set; }

	protected override DataTemplate SelectTemplateCore(Object? item)
	{
		if (item is not SidebarItem sidebarItem)
		{
			throw new NotSupportedException($"Sidebar templates support {nameof(SidebarItem)}s only, not {item?.GetType().Name ?? "null"}.");
		}
		DataTemplate? template = sidebarItem.Type switch
		{
			NavigationViewItemType.Item => SelectItemTemplate(sidebarItem) ?? this.ItemTemplate,
			NavigationViewItemType.Header => this.HeaderTemplate,
			NavigationViewItemType.Separator => this.SeparatorTemplate,
			_ => null,
		};
		// An unknown Type, or a kind whose template property is unset, ends here.
		return template ?? throw new InvalidOperationException($"No template is set for the {sidebarItem.Type} {sidebarItem.GetType().Name}.");
	}

	/// <summary>
	/// Routes the container overload to the same logic, so both call paths pick the same template.
	/// </summary>
	protected override DataTemplate SelectTemplateCore(Object? item, DependencyObject container) => SelectTemplateCore(item);

	protected virtual DataTemplate? SelectItemTemplate(SidebarItem item) => null;
}
