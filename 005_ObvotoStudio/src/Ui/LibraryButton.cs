/*
 * A button that shows a thumbnail of its bound recording as its background image. A thumbnail is
 * fetched at the control's physical pixel size when the control loads, and again when Recording
 * changes while loaded; a Recording change also plays ShakeAnimation. Unloading clears the image
 * unless a reparent scope is active. The thumbnail stream in use is kept in _currentImageSource so
 * it can be disposed when replaced or cleared, and HasBackgroundImage reports whether a thumbnail
 * was applied.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Threading.Tasks;
using Windows.Devices.PointOfService;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Storage.Streams;
using Microsoft.UI.Xaml.Media.Animation;
using Windows.Storage;
using Obvoto.Studio.ViewModels;
namespace Obvoto.Studio.Ui;

public sealed partial class LibraryButton : Button
{
    public static readonly DependencyProperty RecordingProperty = DependencyProperty.Register(
        nameof(Recording),
        typeof(RecordingItemViewModel),
        typeof(LibraryButton),
        new PropertyMetadata(null, OnRecordingChanged));

    public static readonly DependencyProperty BackgroundImageProperty = DependencyProperty.Register(
        nameof(BackgroundImage),
        typeof(BitmapImage),
        typeof(LibraryButton),
        new PropertyMetadata(null));

    public static readonly DependencyProperty HasBackgroundImageProperty = DependencyProperty.Register(
        nameof(HasBackgroundImage),
        typeof(bool),
        typeof(LibraryButton),
        new PropertyMetadata(false));


    public RecordingItemViewModel Recording
    {
        get => (RecordingItemViewModel)GetValue(RecordingProperty);
        set => SetValue(RecordingProperty, value);
    }
    public BitmapImage BackgroundImage
    {
        get => (BitmapImage)GetValue(BackgroundImageProperty);
        private set => SetValue(BackgroundImageProperty, value);
    }

    public bool HasBackgroundImage
    {
        get => (bool)GetValue(HasBackgroundImageProperty);
        private set => SetValue(HasBackgroundImageProperty, value);
    }

    /// <summary>
    /// Stream behind the current background image; this class disposes it once it is replaced or
    /// cleared.
    /// </summary>
    private IRandomAccessStreamWithContentType? _currentImageSource;

    public LibraryButton()
    {
        this.InitializeComponent();
        // Starts with an empty image so that UpdateThumbnailAsync always has a non-null
        // BitmapImage to call SetSourceAsync on.
        BackgroundImage = new BitmapImage();
        this.Loaded += OnLoaded;
        this.Unloaded += OnUnloaded;
    }

    private async Task UpdateThumbnailAsync()
    {
        if (Recording is not null)
        {
            // DPI-aware size calculation
            var scale = XamlRoot.RasterizationScale;
            // Converts layout units to physical pixels by truncation, e.g. 200.5 wide at scale 1.5
            // gives 300.75, stored as 300.
            var width = (uint)(ActualSize.X * scale);
            var height = (uint)(ActualSize.Y * scale);
            var thumbnailSize = new SizeUInt32(width, height);

            var thumbnail = await Recording.GetThumbnailAsync(thumbnailSize);
            if (thumbnail is not null)
            {
                try
                {
                    await BackgroundImage.SetSourceAsync(thumbnail);
                }
                catch (OperationCanceledException)
                {
                    // This could happen in the case where we are still initializing, but have
                    // already been unloaded. Ignore this.

                }
                // Set even if SetSourceAsync was cancelled.
                HasBackgroundImage = true;
            }
            else
            {
                BackgroundImage = new BitmapImage();
                HasBackgroundImage = false;
            }

            // The old stream is disposed only after the new source is set or the image is
            // replaced, so the image in view never reads from a closed stream.
            _currentImageSource?.Dispose();
            _currentImageSource = thumbnail;
        }
        else
        {
            BackgroundImage = new BitmapImage();
            HasBackgroundImage = false;
            _currentImageSource?.Dispose();
            _currentImageSource = null;
        }
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        await UpdateThumbnailAsync();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Remove the image unless we are in a re-parenting scope
        // since we want to preserve the image in these cases.
        if (VisualTreeReparentScope.IsActive == true)
        {
            return;
        }

        // A fresh BitmapImage replaces the old one rather than clearing its source.
        BackgroundImage = new();
        HasBackgroundImage = false;
        _currentImageSource?.Dispose();
        _currentImageSource = null;
    }

    private static async void OnRecordingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is LibraryButton button)
        {
            // When not loaded, only the property value changes; OnLoaded fetches the thumbnail for
            // the current Recording later.
            if (button.IsLoaded)
            {
                button.ShakeAnimation.Begin();
                await button.UpdateThumbnailAsync();
            }
        }
    }
}
