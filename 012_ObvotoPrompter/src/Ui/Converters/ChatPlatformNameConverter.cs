namespace Obvoto.Prompter.Ui.Converters;

using System;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Datatypes.Enums;

using Microsoft.UI.Xaml.Data;

/// <summary>
/// Converts a ChatPlatform enum value to its localized display name
/// </summary>
public sealed partial class ChatPlatformNameConverter : IValueConverter
{
  /// <summary>
  /// Known platforms get their localized titles. Any other enum member falls back to its
  /// identifier, so a newly added platform still shows some text before it has a resource key.
  /// </summary>
  public object Convert(object value, Type targetType, object parameter, string language)
  {
    // Input that is not a platform, including null, yields null.
    if (value is not ChatPlatform chatPlatform)
      return null!;

    return GetName(chatPlatform);
  }

  /// <summary>
  /// The localized title of a platform (menus and dialogs that show it outside a binding).
  /// </summary>
  public static string GetName(ChatPlatform chatPlatform)
  {
    // Get the localized name for known platforms
    return chatPlatform switch
    {
      ChatPlatform.Twitch => LocalizedString.Get("PrompterChat_Twitch_Title"),
      ChatPlatform.YouTube => LocalizedString.Get("PrompterChat_YouTube_Title"),
      ChatPlatform.Kick => LocalizedString.Get("PrompterChat_Kick_Title"),
      _ => chatPlatform.ToString()
    };
  }

  public object ConvertBack(object value, Type targetType, object parameter, string language)
  {
    throw new NotSupportedException();
  }
}
