/*
 * Produces the display name of an EDID model for bindings, appending a localized suffix when the
 * model is the default one.
 */
namespace Obvoto.Studio.Ui.Converters;

using BaseClasses.WinUI.Localization;
using Obvoto.Studio.Models.EDID;
using Microsoft.UI.Xaml.Data;

internal class EDIDToNameConverter : IValueConverter
{
	public static string Convert(IEDIDModel? edid)
	{
		// A null model yields an empty string rather than throwing.
		if (edid == null)
		{
			return string.Empty;
		}

		return edid.IsDefault ? $"{edid.Name} {LocalizedString.Manager.Get("EDID_Default_Suffix")}" : edid.Name;
	}

	/// <summary>
	/// Any value that is not an IEDIDModel becomes null here and so shows as empty text.
	/// </summary>
	public object Convert(object value, Type targetType, object parameter, string language) => Convert(value as IEDIDModel);

	public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
}
