namespace Obvoto.Prompter.Ui.Converters;

using System;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.Prompter.Datatypes.Enums;
using Microsoft.UI.Xaml.Data;

/// <summary>
/// The text of a failed attempt to watch a channel (resource "WatchedChannelAddResult_&lt;Value&gt;", else the value's name);
/// no text for null.
/// </summary>
public sealed partial class WatchedChannelAddResultConverter : IValueConverter
{
  public object Convert(object value, Type targetType, object parameter, string language)
  {
    return value is WatchedChannelAddResult result ? result.GetLocalization() : string.Empty;
  }

  public object ConvertBack(object value, Type targetType, object parameter, string language)
  {
    throw new NotSupportedException();
  }
}
