namespace Obvoto.Studio.Ui.Converters;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Studio.ViewModels.InfoScreens;
using Microsoft.UI.Xaml.Data;

/// <summary>
/// Maps a NoDeviceCategoryViewModel (or a bare NoDeviceProductCategory) to its section header's
/// localized resource key and text, with Teleprompters as the default arm for every other category.
/// </summary>
internal sealed class NoDeviceCategoryTitleConverter : IValueConverter
{
	/// <summary>
	/// The default arm also catches undefined enum values.
	/// </summary>
	public static string GetKey(NoDeviceProductCategory category) => category switch
	{
		NoDeviceProductCategory.GameCapture => "NoDevice_Category_GameCapture",
		NoDeviceProductCategory.CameraCapture => "NoDevice_Category_CameraCapture",
		NoDeviceProductCategory.Webcams => "NoDevice_Category_Webcams",
		_ => "NoDevice_Category_Teleprompters",
	};

	public object Convert(object value, Type targetType, object parameter, string language)
	{
		NoDeviceCategoryViewModel? vm = value as NoDeviceCategoryViewModel;
		// A view model supplies its Category. Any other value is unboxed as the enum, so null or
		// an unrelated type throws.
		NoDeviceProductCategory category = vm?.Category ?? (NoDeviceProductCategory)value;
		return LocalizedString.Get(GetKey(category));
	}

	public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException();
}
