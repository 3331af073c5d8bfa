/*
 * Builds a sidebar banner in code: a zero-padding image button with a close button laid over its
 * top-right corner in one grid. All four properties share a change callback that reruns Update, as
 * does a theme change. Update works out visibility, the image for the current theme, the close
 * button's command and the image button's automation name. A click on the image opens the
 * destination link through the system launcher.
 */
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Obvoto.BaseClasses.WinUI.Promo.Json;
using Obvoto.Icons;
using Windows.System;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls.Promo;

/// <summary>
/// A promotion's image in the sidebar, for the current theme: a click opens <see cref="DestinationURL"/>, the
/// close button runs <see cref="DismissCommand"/>. Without a promotion the banner is collapsed.
/// </summary>
public sealed partial class SidebarBannerControl : UserControl
{
    /// <summary>
    /// Each property has a null default and a callback that calls Update, so setting them in any
    /// order leaves the banner matching all four.
    /// </summary>
    public static readonly DependencyProperty PromoThemedAssetProperty = Register(nameof(PromoThemedAsset), typeof(PromoThemedAsset));
    public static readonly DependencyProperty DestinationURLProperty = Register(nameof(DestinationURL), typeof(Uri));
    public static readonly DependencyProperty DismissCommandProperty = Register(nameof(DismissCommand), typeof(ICommand));
    public static readonly DependencyProperty AccessibilityNameProperty = Register(nameof(AccessibilityName), typeof(string));

    private readonly Image _image = new() { Stretch = Microsoft.UI.Xaml.Media.Stretch.Uniform };
    private readonly Button _imageButton = new() { Padding = new Thickness(0) };
    /// <summary>
    /// Added after the image button, so in the shared grid cell it draws above the image.
    /// </summary>
    private readonly Button _dismissButton = new() { HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top };

    public SidebarBannerControl()
    {
        _imageButton.Content = _image;
        _imageButton.Click += OnImageClick;
        _dismissButton.Content = new FontIcon { FontFamily = new Microsoft.UI.Xaml.Media.FontFamily(ObvotoIcons.FontFamily), Glyph = ObvotoIcons.Close_Outlined_M };
        Content = new Grid { Children = { _imageButton, _dismissButton } };
        ActualThemeChanged += (_, _) => Update();
        // Runs once at construction, so with every property still null the banner starts
        // collapsed.
        Update();
    }

    public PromoThemedAsset? PromoThemedAsset { get => (PromoThemedAsset?)GetValue(PromoThemedAssetProperty); set => SetValue(PromoThemedAssetProperty, value); }

    public Uri? DestinationURL { get => (Uri?)GetValue(DestinationURLProperty); set => SetValue(DestinationURLProperty, value); }

    public ICommand? DismissCommand { get => (ICommand?)GetValue(DismissCommandProperty); set => SetValue(DismissCommandProperty, value); }

    public string? AccessibilityName { get => (string?)GetValue(AccessibilityNameProperty); set => SetValue(AccessibilityNameProperty, value); }

    private static DependencyProperty Register(string name, Type type) =>
        DependencyProperty.Register(name, type, typeof(SidebarBannerControl), new PropertyMetadata(null, (d, _) => ((SidebarBannerControl)d).Update()));

    private void Update()
    {
        Visibility = PromoThemedAsset is null ? Visibility.Collapsed : Visibility.Visible;
        // ForTheme gets true for the dark theme. A missing asset or a null link leaves no image
        // source, and each update creates a new BitmapImage.
        _image.Source = PromoThemedAsset?.ForTheme(ActualTheme == ElementTheme.Dark) is { } uri ? new BitmapImage(uri) : null;
        _dismissButton.Command = DismissCommand;
        AutomationProperties.SetName(_imageButton, AccessibilityName ?? string.Empty);
    }

    /// <summary>
    /// An event handler, hence async void; with no destination link the click does nothing.
    /// </summary>
    private async void OnImageClick(object sender, RoutedEventArgs e)
    {
        if (DestinationURL is { } url)
        {
            await Launcher.LaunchUriAsync(url);
        }
    }
}
