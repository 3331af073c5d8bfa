/*
 * A WinUI user control that shows an info button which opens and closes a teaching tip. The size
 * property picks one of two application-level button styles, applied once at construction and
 * again on each size change.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Resources;

internal sealed partial class InfoButton : UserControl
{
    public InfoButton()
    {
        InitializeComponent();
        // This must come after InitializeComponent, which creates Button. The size callback does
        // not fire for the default Medium value, so this call styles the initial state.
        ApplyButtonStyle();
    }

    public static readonly DependencyProperty TeachingTipTitleProperty =
        DependencyProperty.Register(nameof(TeachingTipTitle), typeof(string), typeof(InfoButton),
            new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty TeachingTipSubtitleProperty =
        DependencyProperty.Register(nameof(TeachingTipSubtitle), typeof(string), typeof(InfoButton),
            new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty ButtonSizeProperty =
        DependencyProperty.Register(nameof(ButtonSize), typeof(InfoButtonSize), typeof(InfoButton),
            new PropertyMetadata(InfoButtonSize.Medium, (d, _) => ((InfoButton)d).ApplyButtonStyle()));

    public string TeachingTipTitle
    {
        get => (string)GetValue(TeachingTipTitleProperty);
        set => SetValue(TeachingTipTitleProperty, value);
    }

    public string TeachingTipSubtitle
    {
        get => (string)GetValue(TeachingTipSubtitleProperty);
        set => SetValue(TeachingTipSubtitleProperty, value);
    }

    public InfoButtonSize ButtonSize
    {
        get => (InfoButtonSize)GetValue(ButtonSizeProperty);
        set => SetValue(ButtonSizeProperty, value);
    }


    private void ApplyButtonStyle()
    {
        // Only Large gets its own style; Medium and any other value use the default.
        var styleKey = ButtonSize == InfoButtonSize.Large
            ? "InfoButtonLStyle"
            : "InfoButtonStyle";

        // The chosen key has to exist in the application resources.
        Button.Style = (Style)Application.Current.Resources[styleKey];
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
        // Toggling means a second click closes the tip.
        TeachingTip.IsOpen = !TeachingTip.IsOpen;
    }
    
    /// <summary>
    /// Null and empty count alike, so the button collapses only when both texts are missing.
    /// </summary>
    private Visibility GetButtonVisibility(string title, string subtitle) =>
        string.IsNullOrEmpty(title) && string.IsNullOrEmpty(subtitle)
            ? Visibility.Collapsed
            : Visibility.Visible;
}
