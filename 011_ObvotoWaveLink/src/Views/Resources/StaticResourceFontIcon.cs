/*
 * Shows a font glyph chosen by resource key. Assigning IconKey fires OnIconKeyChanged, which looks
 * the key up in the application's resource dictionary and writes that entry's ToString() into the
 * inherited Glyph. The WinRTExposedType attribute points the interop layer at the class that lists
 * the COM interfaces this control exposes.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using WinRT;
using WinRT.Obvoto_WaveLinkVtableClasses;

namespace Obvoto.WaveLink.Views.Resources;

[WinRTRuntimeClassName("Microsoft.UI.Xaml.IUIElementOverrides")]
[WinRTExposedType(typeof(Obvoto_WaveLink_Views_Resources_StaticResourceFontIconWinRTTypeDetails))]
sealed class StaticResourceFontIcon : FontIcon
{
    /// <summary>
    /// The change callback does not run for the empty default, so Glyph keeps its current value
    /// until IconKey is first set to a different string.
    /// </summary>
    public static readonly DependencyProperty IconKeyProperty =
        DependencyProperty.Register(
            nameof(IconKey),
            typeof(string),
            typeof(StaticResourceFontIcon),
            new PropertyMetadata(defaultValue: "", OnIconKeyChanged));

    public string IconKey
    {
        get => (string)GetValue(IconKeyProperty);
        set => SetValue(IconKeyProperty, value);
    }

    static void OnIconKeyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var icon = (StaticResourceFontIcon)d;

        var value = (string)e.NewValue;

        icon.Glyph = App.Current.Resources[value].ToString();
    }
}
