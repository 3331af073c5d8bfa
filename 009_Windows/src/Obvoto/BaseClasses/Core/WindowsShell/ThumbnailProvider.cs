using System.IO;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;

namespace Obvoto.BaseClasses.Core.WindowsShell
{
    /// <summary>
    /// Scaled PNGs through the Windows imaging codecs, and the shell's thumbnails of files.
    /// </summary>
    public sealed class ThumbnailProvider : IThumbnailProvider
    {
        public async Task<MemoryStream> GetScaledPngFromUriAsync(System.Uri imageUri, uint width, uint height)
        {
            // A file path or an ms-appx address of the packaged application.
            var file = imageUri.IsFile
                ? await StorageFile.GetFileFromPathAsync(imageUri.LocalPath)
                : await StorageFile.GetFileFromApplicationUriAsync(imageUri);
            using var input = await file.OpenReadAsync();
            var decoder = await BitmapDecoder.CreateAsync(input);
            using var bitmap = await decoder.GetSoftwareBitmapAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied);

            using var output = new InMemoryRandomAccessStream();
            var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, output);
            encoder.SetSoftwareBitmap(bitmap);
            encoder.BitmapTransform.ScaledWidth = width;
            encoder.BitmapTransform.ScaledHeight = height;
            encoder.BitmapTransform.InterpolationMode = BitmapInterpolationMode.Fant;
            await encoder.FlushAsync();

            var png = new MemoryStream();
            output.Seek(0);
            await output.AsStreamForRead().CopyToAsync(png);
            png.Position = 0;
            return png;
        }

        public async Task<IThumbnail> GetThumbnailAsync(string filePath, ThumbnailMode mode, Windows.Devices.PointOfService.SizeUInt32 requestedSize)
        {
            var file = await StorageFile.GetFileFromPathAsync(filePath);
            var thumbnail = await file.GetThumbnailAsync(mode, System.Math.Max(requestedSize.Width, requestedSize.Height));
            return new Thumbnail(thumbnail.Type, thumbnail);
        }

        private sealed record Thumbnail(ThumbnailType Type, IRandomAccessStreamWithContentType ImageStream) : IThumbnail;
    }
}
