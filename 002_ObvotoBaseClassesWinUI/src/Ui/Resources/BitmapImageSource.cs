using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources;

/// <summary>
/// An image with a light and a dark file: <see cref="BitmapImage"/> shows the one for the theme of
/// <see cref="ThemeSource"/>, and follows it when the theme changes.
/// </summary>
public sealed partial class BitmapImageSource : ObservableObject
{
    private FrameworkElement? _themeSource;

    public Uri? UriSourceLight { get; init; }

    public Uri? UriSourceDark { get; init; }

    /// <summary>The element whose actual theme picks the file.</summary>
    public FrameworkElement? ThemeSource
    {
        get => _themeSource;
        init
        {
            _themeSource = value;
            if (value is not null)
            {
                value.ActualThemeChanged += (_, _) => OnPropertyChanged(nameof(BitmapImage));
            }
        }
    }

    public BitmapImage? BitmapImage =>
        (ThemeSource?.ActualTheme == ElementTheme.Dark ? UriSourceDark : UriSourceLight) is { } uri ? new BitmapImage(uri) : null;
}
