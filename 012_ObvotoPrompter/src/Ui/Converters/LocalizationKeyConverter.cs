namespace Obvoto.Prompter.Ui.Converters;

using System;

using Obvoto.BaseClasses.WinUI.Localization;

using Microsoft.UI.Xaml.Data;

/// <summary>
/// Maps a localization resource key to its localized string at binding time
/// </summary>
public sealed partial class LocalizationKeyConverter : IValueConverter
{
  public object Convert(object value, Type targetType, object parameter, string language)
  {
    // Return empty string if key is not a valid string, so TextBlock doesn't fall back to visible key text
    if (value is not string key)
      return string.Empty;

    // Any string is used as a key as it stands. What an unknown key returns is left to
    // LocalizedString.
    return LocalizedString.Get(key);
  }

  public object ConvertBack(object value, Type targetType, object parameter, string language)
  {
    throw new NotSupportedException();
  }
}
