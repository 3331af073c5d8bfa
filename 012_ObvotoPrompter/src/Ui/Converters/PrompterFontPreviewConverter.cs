/*
 * Turns a font family setting into a XAML FontFamily for previewing that choice. The setting can
 * arrive raw or wrapped in an enum view model.
 */
namespace Obvoto.Prompter.Ui.Converters;

using System;

using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.Prompter.Rendering;

using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

/// <summary>
/// Converts a prompter font family setting to a preview font family
/// </summary>
public sealed partial class PrompterFontPreviewConverter : IValueConverter
{
  public object Convert(object value, Type targetType, object parameter, string language)
  {
    // Null or any other input type falls back to Default, which the switch maps to Segoe UI, as it
    // does any unlisted value.
    PrompterFontFamily fontFamily = value is EnumViewModel<PrompterFontFamily> enumViewModel
      ? enumViewModel.Value
      : value is PrompterFontFamily family
        ? family
        : PrompterFontFamily.Default;

    return fontFamily switch
    {
      PrompterFontFamily.Serif => new FontFamily("Georgia"),
      PrompterFontFamily.Mono => new FontFamily("Consolas"),
      PrompterFontFamily.Arial => new FontFamily("Arial"),
      PrompterFontFamily.OpenDyslexic => new FontFamily(PrompterRenderingResources.GetOpenDyslexicFontUri()),
      _ => new FontFamily("Segoe UI")
    };
  }

  public object ConvertBack(object value, Type targetType, object parameter, string language)
  {
    throw new NotSupportedException();
  }
}
