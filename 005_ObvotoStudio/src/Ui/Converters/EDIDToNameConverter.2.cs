/*
 * Produces an EDID model's display name for binding. A default model gets a space and the
 * localized default suffix appended, so a default model named X reads as "X " plus the suffix. A
 * null or non-IEDIDModel value yields an empty string.
 */
using System;
using Obvoto.Studio.Models.EDID;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

internal class EDIDToNameConverter : IValueConverter
{
    public static string Convert(IEDIDModel? edid)
    {
        if (edid == null)
        {
            return string.Empty;
        }

        return edid.IsDefault ? edid.Name + " " + LocalizedString.Manager.Get("EDID_Default_Suffix") : edid.Name;
    }

    public object Convert(object value, Type? targetType, object? parameter, string language)
    {
        return Convert(value as IEDIDModel);
    }

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
    {
        throw new NotImplementedException();
    }
}
