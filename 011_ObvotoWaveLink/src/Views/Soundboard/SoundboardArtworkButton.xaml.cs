/*
 * Shows a soundboard slot's artwork as either an emoji or an image, picked by whether ImagePath is
 * empty, and passes the picker flyout's emoji choice and upload request on to the host as this
 * control's own events. The static helpers serve the markup bindings, switching the two tiles'
 * visibility and building the image source.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.WaveLink.Views.Soundboard;

/// <summary>
/// The icon button for a soundboard slot: the emoji or image fills its own
/// tile, and a picker flyout carries the emoji choice and the image upload.
/// </summary>
internal sealed partial class SoundboardArtworkButton : UserControl
{
    public SoundboardArtworkButton()
    {
        InitializeComponent();
    }

    public static readonly DependencyProperty EmojiProperty = DependencyProperty.Register(
        nameof(Emoji), typeof(string), typeof(SoundboardArtworkButton), new PropertyMetadata(string.Empty));

    public string Emoji
    {
        get => (string)GetValue(EmojiProperty);
        set => SetValue(EmojiProperty, value);
    }

    /// <summary>
    /// The default is null, so a new button shows the emoji tile until a path is set.
    /// </summary>
    public static readonly DependencyProperty ImagePathProperty = DependencyProperty.Register(
        nameof(ImagePath), typeof(string), typeof(SoundboardArtworkButton), new PropertyMetadata(default));

    public string? ImagePath
    {
        get => (string?)GetValue(ImagePathProperty);
        set => SetValue(ImagePathProperty, value);
    }

    public event EventHandler<string>? EmojiPicked;

    public event EventHandler? UploadImageRequested;

    private void OnFlyoutOpening(object sender, object e) => Picker.OpenAsync();

    private void OnEmojiPicked(object sender, string emoji)
    {
        // Each picker outcome hides the flyout before re-raising, so the host's handler runs with
        // the picker already closed.
        PickerFlyout.Hide();
        EmojiPicked?.Invoke(this, emoji);
    }

    private void OnUploadImageRequested(object sender, EventArgs e)
    {
        PickerFlyout.Hide();
        UploadImageRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Null and empty count alike, so an ImagePath of "" also shows the emoji tile.
    /// </summary>
    internal static Visibility VisibleWhenNull(string? value) => string.IsNullOrEmpty(value) ? Visibility.Visible : Visibility.Collapsed;

    internal static Visibility VisibleWhenNotNull(string? value) => string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>
    /// new Uri(string) throws on a relative path, so any non-empty ImagePath must be an absolute
    /// URI.
    /// </summary>
    internal static ImageSource? ImageFor(string? imagePath) => string.IsNullOrEmpty(imagePath) ? null : new BitmapImage(new Uri(imagePath));
}
