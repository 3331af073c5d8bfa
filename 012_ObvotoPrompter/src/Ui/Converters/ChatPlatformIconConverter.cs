namespace Obvoto.Prompter.Ui.Converters;

using System;

using Obvoto.Prompter.Datatypes.Enums;

using Microsoft.UI.Xaml.Data;

/// <summary>
/// Converts a chat platform value to a Segoe MDL2 icon string for official platform logos
/// </summary>
public sealed partial class ChatPlatformIconConverter : IValueConverter
{
  /// <summary>
  /// Returns the glyph as a string for an icon's text. Any value that is not a ChatPlatform,
  /// including null, yields null, so the icon shows nothing.
  /// </summary>
  public object Convert(object value, Type targetType, object parameter, string language)
  {
    if (value is not ChatPlatform chatPlatform)
      return null!;

    // Return Segoe MDL2 Assets icon codepoints that closely match the official platform logos:
    // - Twitch: "D" icon (\uEDF0) - Resembles the Twitch logo's distinctive shape
    // - YouTube: Video icon (\uEE22) - Shorthand for YouTube
    // - Kick: K icon (\uED6D) - Represents the Kick logo's letter K shape
    return chatPlatform switch
    {
      ChatPlatform.Twitch => "\uEDF0",
      ChatPlatform.YouTube => "\uEE22",
      ChatPlatform.Kick => "\uED6D",
      _ => "\uEE5B" // Unknown platform question mark
    };
  }

  /// <summary>
  /// Only one-way bindings are supported. A two-way binding would throw here.
  /// </summary>
  public object ConvertBack(object value, Type targetType, object parameter, string language)
  {
    throw new NotSupportedException();
  }
}
