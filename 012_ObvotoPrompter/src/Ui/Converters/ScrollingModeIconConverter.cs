using Obvoto.Prompter.ViewModels.Content.Script;

namespace Obvoto.Prompter.Ui.Converters;

using System;

using Obvoto.BaseClasses.WinUI.Ui;

using Microsoft.UI.Xaml.Data;

/// <summary>
/// Maps a scrolling mode to its Segoe MDL2 Assets glyph, used as the chip icon
/// in the collapsed right dock.
/// </summary>
/// <remarks>
/// Returns null for an unknown mode so the chip simply omits its leading icon
/// rather than rendering a placeholder.
/// </remarks>
public sealed partial class ScrollingModeIconConverter : IValueConverter
{
  /// <summary>
  /// Null yields no icon. Values wrapped by option lists are unwrapped first, and any other value
  /// is cast straight to ScrollingMode.
  /// </summary>
  public object? Convert(object? value, Type targetType, object? parameter, string language)
  {
    if (value is null)
      return null;

    // Extract the actual enum value from EnumViewModel if needed
    ScrollingMode? mode = value is EnumViewModel<ScrollingMode> viewModel
      ? viewModel.Value
      : (ScrollingMode)value;

    // Modes without a glyph here return null, so a new mode shows no icon until an entry is added.
    return mode switch
    {
      ScrollingMode.Constant => "\uEA73",
      ScrollingMode.VoiceSync => "\uF0AE",
      _ => null,
    };
  }

  /// <summary>
  /// Only one-way bindings are supported. A two-way binding would throw here.
  /// </summary>
  public object? ConvertBack(object? value, Type targetType, object? parameter, string language)
  {
    throw new NotSupportedException();
  }
}
