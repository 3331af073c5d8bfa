/*
 * Turns a prompter content mode, given raw or wrapped in an EnumViewModel, into a glyph string for
 * an icon; null input returns null and conversion back is not supported.
 */
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.Prompter.Datatypes.Devices;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Prompter.Views.Content;

internal sealed class ContentModeIconConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value == null)
            return null!;

        PrompterContentMode content = value switch
        {
            EnumViewModel<PrompterContentMode> vm => vm.Value,
            PrompterContentMode raw => raw,
            _ => (PrompterContentMode)value
        };

        // Modes with no glyph of their own fall to the default arm and yield null.
        return content switch
        {
            PrompterContentMode.Display => "\uEBAA",
            PrompterContentMode.Chat => "\uEE5C",
            PrompterContentMode.Script => "\uEA66",
            _ => null!
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotSupportedException();
    }
}
