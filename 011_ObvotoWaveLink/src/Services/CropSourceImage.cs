using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// A software bitmap made for cropping, sized once at load.
/// </summary>
/// <param name="Image">The loaded bitmap, used as the crop preview background.</param>
/// <param name="PixelWidth">The bitmap's real pixel width, used to convert the view-space crop to pixels.</param>
/// <param name="PixelHeight">The bitmap's real pixel height, used to convert the view-space crop to pixels.</param>
internal sealed record CropSourceImage(SoftwareBitmapSource Image, int PixelWidth, int PixelHeight);
