/*
 * Picks a XAML data template for a capture-settings category by the runtime type of the bound
 * item, using templates assigned to the four properties. The container overload defers to the
 * item-only one, so placement never affects the choice.
 */
using Obvoto.Studio.ViewModels.Settings;
using Obvoto.Studio.ViewModels.Settings.Format;
using Obvoto.Studio.ViewModels.Settings.Recording;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui;

internal sealed class CaptureSettingCategoryTemplateSelector : DataTemplateSelector
{
	public DataTemplate? DefaultTemplate { get; set; }

	public DataTemplate? RecordingTemplate { get; set; }

	public DataTemplate? DeviceTemplate { get; set; }

	public DataTemplate? FormatTemplate { get; set; }

	protected override DataTemplate? SelectTemplateCore(object? item)
	{
		// A null item or any unlisted type gets DefaultTemplate, and an unassigned property yields
		// null.
		return item switch
		{
			RecordingSettingCategoryViewModel => RecordingTemplate,
			DeviceSettingCategoryViewModel => DeviceTemplate,
			FormatSettingCategoryViewModel => FormatTemplate,
			_ => DefaultTemplate,
		};
	}

	protected override DataTemplate? SelectTemplateCore(object? item, DependencyObject container)
	{
		return SelectTemplateCore(item);
	}
}
