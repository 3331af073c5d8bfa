/*
 * Picks a capture-settings footer template: device categories get the save footer and all other
 * items get the empty footer, whatever the container.
 */
using Obvoto.Studio.ViewModels.Settings;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui;

internal class CaptureSettingFooterTemplateSelector : DataTemplateSelector
{
	public DataTemplate? DeviceSettingsSaveFooter { get; set; }

	public DataTemplate? EmptyFooter { get; set; }

	protected override DataTemplate? SelectTemplateCore(object? item)
	{
		// If DeviceSettingsSaveFooter is unassigned, device categories fall back to EmptyFooter.
		return item is DeviceSettingCategoryViewModel
			? (DeviceSettingsSaveFooter ?? EmptyFooter)
			: EmptyFooter;
	}

	protected override DataTemplate? SelectTemplateCore(object? item, DependencyObject container)
	{
		return SelectTemplateCore(item);
	}
}
