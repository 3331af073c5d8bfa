using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources;

/// <summary>
/// An SVG image with a light and a dark file: it shows the one for the actual theme of <see cref="ThemeSource"/>,
/// and follows it when the theme changes (as <see cref="BitmapImageSource"/> does for bitmaps).
/// </summary>
public partial class SvgImageSourceEx : SvgImageSource
{
    private FrameworkElement? _themeSource;
    private string? _uriSourceLight;
    private string? _uriSourceDark;

    public string? UriSourceLight
    {
        get => _uriSourceLight;
        set
        {
            _uriSourceLight = value;
            Apply();
        }
    }

    public string? UriSourceDark
    {
        get => _uriSourceDark;
        set
        {
            _uriSourceDark = value;
            Apply();
        }
    }

    /// <summary>The element whose actual theme picks the file.</summary>
    public FrameworkElement? ThemeSource
    {
        get => _themeSource;
        set
        {
            if (_themeSource is not null)
            {
                _themeSource.ActualThemeChanged -= OnActualThemeChanged;
            }
            _themeSource = value;
            if (value is not null)
            {
                value.ActualThemeChanged += OnActualThemeChanged;
            }
            Apply();
        }
    }

    private void OnActualThemeChanged(FrameworkElement sender, object args) => Apply();

    private void Apply()
    {
        var source = ThemeSource?.ActualTheme == ElementTheme.Dark ? UriSourceDark : UriSourceLight;
        UriSource = Uri.TryCreate(source, UriKind.Absolute, out var uri) ? uri : null;
    }
}
