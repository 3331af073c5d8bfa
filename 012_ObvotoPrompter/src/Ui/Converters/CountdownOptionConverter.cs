namespace Obvoto.Prompter.Ui.Converters;

using System;

using Obvoto.BaseClasses.WinUI.Localization;

using Microsoft.UI.Xaml.Data;

/// <summary>
/// Converts a countdown seconds value to a localized display string.
/// Zero means disabled, any other value means that many seconds.
/// </summary>
public sealed partial class CountdownOptionConverter : IValueConverter
{
  public object Convert(object value, Type targetType, object parameter, string language)
  {
    // Null, values that are not ints, and zero all show the "off" label. Only a nonzero int
    // reaches the formatted text.
    if (value is not int seconds || seconds == 0)
      return LocalizedString.Get("ScrollMode_Setting_Countdown_Off");

    // For 5, the seconds template is filled with 5.
    return LocalizedString.GetFormatted("ScrollMode_Setting_Countdown_SecondsValue", seconds);
  }

  public object ConvertBack(object value, Type targetType, object parameter, string language)
  {
    throw new NotSupportedException();
  }
}
