using System;
using System.IO;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Persists a soundboard button's artwork image under the app's local data folder.
/// Each image instance gets its own unique file name inside localappdata\SoundboardArtwork,
/// so buttons sharing content keep independent crops and identical pixels can't break file identity.
/// </summary>
internal static class SoundboardArtworkStore
{
    private const string FolderName = "SoundboardArtwork";

    private static readonly ILogger Logger = Log.LoggerFactory.CreateLogger(typeof(SoundboardArtworkStore));

    // Stored images are cropped to a square and downscaled so every place that shows the artwork binds
    // one small, uniform, square file instead of the full-size source.
    private const uint TargetSize = 512;

    // The image previewed on the crop stage is downscaled to at most this size - plenty for screen - rather than
    // decoded at its full resolution.
    private const uint StageMaxSide = 1024;

    /// <summary>
    /// Decodes <paramref name="source"/> just far enough to get its oriented pixel size and a preview bitmap for the
    /// crop dialog's stage. Returns <c>null</c> when the file can't be read as an image.
    /// </summary>
    public static async Task<CropSourceImage?> LoadForCroppingAsync(StorageFile source)
    {
        try
        {
            using IRandomAccessStream stream = await source.OpenAsync(FileAccessMode.Read);
            BitmapDecoder decoder = await BitmapDecoder.CreateAsync(stream);

            // The crop is defined over the upright image, so both the pixel size reported to the dialog and the
            // bitmap below are exif-oriented.
            uint orientedWidth = decoder.OrientedPixelWidth;
            uint orientedHeight = decoder.OrientedPixelHeight;

            // A zero-sized image can't be previewed or cropped and would make the scale below
            // meaningless, so it is treated as unreadable.
            if (orientedWidth == 0 || orientedHeight == 0)
            {
                return null;
            }

            BitmapTransform transform = new() { InterpolationMode = BitmapInterpolationMode.Fant };

            uint longestSide = Math.Max(orientedWidth, orientedHeight);
            // Images whose longer side is at most 1024 are decoded at full size. Larger ones
            // shrink so that the longer oriented side becomes 1024.
            if (longestSide > StageMaxSide)
            {
                double scale = StageMaxSide / (double)longestSide;

                // The transform scales the stored frame before EXIF rotation is applied, so the
                // raw PixelWidth and PixelHeight are scaled, not the oriented ones. For example, a
                // 4000x3000 frame rotated to 3000x4000 gives a scale of 0.256 and scales to
                // 1024x768, which becomes 768x1024 once upright.
                transform.ScaledWidth = Math.Max(1, (uint)Math.Round(decoder.PixelWidth * scale));
                transform.ScaledHeight = Math.Max(1, (uint)Math.Round(decoder.PixelHeight * scale));
            }

            SoftwareBitmap bitmap = await decoder.GetSoftwareBitmapAsync(
                BitmapPixelFormat.Bgra8,
                BitmapAlphaMode.Premultiplied,
                transform,
                ExifOrientationMode.RespectExifOrientation,
                ColorManagementMode.ColorManageToSRgb);

            SoftwareBitmapSource previewSource = new();
            await previewSource.SetBitmapAsync(bitmap);

            // The reported size is the full oriented resolution, not the preview's, so crop
            // coordinates stay in source pixels.
            return new CropSourceImage(previewSource, (int)orientedWidth, (int)orientedHeight);
        }
        catch (Exception ex)
        {
            // Any failure to open or decode ends as null here, so callers only have to handle "no
            // image".
            Logger.LogDebug(ex, "Soundboard: Cannot decode '{Path}' for cropping", source.Path);
            return null;
        }
    }

    /// <summary>
    /// Stores the cropped image under a freshly generated name, so each caller's copy is independent.
    /// Returns the full path of the new image file.
    /// </summary>
    public static Task<string> StoreCroppedAsync(StorageFile source, CropSquare crop)
    {
        // A fresh Guid per call means two buttons cropping the same source never share or
        // overwrite a file.
        return StoreCroppedAsync(source, crop, Guid.NewGuid());
    }

    /// <summary>
    /// Crops <paramref name="source"/> to the initial square crop and downscales it to <see cref="TargetSize"/>.
    /// EXIF orientation is respected. Returns the full path of the new image file.
    /// </summary>
    public static async Task<string> StoreCenteredSquareAsync(StorageFile source, string folderName = FolderName)
    {
        uint pixelWidth;
        uint pixelHeight;

        using (IRandomAccessStream stream = await source.OpenAsync(FileAccessMode.Read))
        {
            BitmapDecoder decoder = await BitmapDecoder.CreateAsync(stream);

            pixelWidth = decoder.OrientedPixelWidth;
            pixelHeight = decoder.OrientedPixelHeight;
        }

        if (pixelWidth == 0 || pixelHeight == 0)
        {
            // The crop geometry needs a non-zero size, so an empty image fails here rather than
            // producing a degenerate crop.
            throw new InvalidDataException($"'{source.Path}' has no pixels");
        }

        return await StoreCroppedAsync(source, CropGeometry.Initial(pixelWidth, pixelHeight), Guid.NewGuid(), folderName);
    }

    /// <summary>
    /// Stores the cropped square as a PNG named after <paramref name="imageId"/> in the folder
    /// <paramref name="folderName"/> under the app's local data folder.
    /// Returns the full path of the new image file.
    /// </summary>
    public static async Task<string> StoreCroppedAsync(StorageFile source, CropSquare crop, Guid imageId, string folderName = FolderName)
    {
        using InMemoryRandomAccessStream memory = new();
        // Encoding runs fully in memory before anything is created on disk, so a source that fails
        // to decode leaves no empty or partial file in the artwork folder.
        await EncodeCropAsync(source, crop, memory);

        // The folder is created on first use and reused afterwards.
        StorageFolder folder = await ApplicationData.Current.LocalFolder.CreateFolderAsync(folderName, CreationCollisionOption.OpenIfExists);

        // Reusing an imageId overwrites that image's file in place. Each new Guid gives a separate
        // file.
        StorageFile destination = await folder.CreateFileAsync($"{imageId:N}.png", CreationCollisionOption.ReplaceExisting);

        using IRandomAccessStream output = await destination.OpenAsync(FileAccessMode.ReadWrite);
        // The whole in-memory PNG is copied from position 0. CopyAndCloseAsync also closes the
        // output stream, which flushes the file before its path is returned.
        memory.Seek(0);
        await RandomAccessStream.CopyAndCloseAsync(memory.GetInputStreamAt(0), output.GetOutputStreamAt(0));

        return destination.Path;
    }

    /// <summary>
    /// Encodes the cropped square down to <see cref="TargetSize"/> - PNG keeps any transparency - into <paramref name="output"/>.
    /// </summary>
    private static async Task EncodeCropAsync(StorageFile source, CropSquare crop, IRandomAccessStream output)
    {
        using IRandomAccessStream stream = await source.OpenAsync(FileAccessMode.Read);
        BitmapDecoder decoder = await BitmapDecoder.CreateAsync(stream);

        // The crop is defined over the upright image, so both the size and the pixel crop are exif-oriented.
        uint orientedWidth = decoder.OrientedPixelWidth;
        uint orientedHeight = decoder.OrientedPixelHeight;

        // The side is kept between 1 and the shorter oriented edge. This means width - side and
        // height - side below can never underflow. For example, on an 800x600 image a requested
        // size of 700 becomes 600, and X is clamped to 0..200.
        uint side = (uint)Math.Clamp(Math.Round(crop.Size), 1, Math.Min(orientedWidth, orientedHeight));
        BitmapBounds bounds = new()
        {
            X = (uint)Math.Clamp(Math.Round(crop.X), 0, orientedWidth - side),
            Y = (uint)Math.Clamp(Math.Round(crop.Y), 0, orientedHeight - side),
            Width = side,
            Height = side,
        };

        // The transform's bounds crop and the encoder's scale run in that order (crop, then scale to
        // TargetSize), so the square lands cleanly on the target output resolution.
        BitmapTransform transform = new()
        {
            Bounds = bounds,
            InterpolationMode = BitmapInterpolationMode.Fant,
        };

        PixelDataProvider pixelData = await decoder.GetPixelDataAsync(
            BitmapPixelFormat.Bgra8,
            BitmapAlphaMode.Premultiplied,
            transform,
            ExifOrientationMode.RespectExifOrientation,
            ColorManagementMode.ColorManageToSRgb);

        BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, output);
        encoder.SetPixelData(
            BitmapPixelFormat.Bgra8,
            BitmapAlphaMode.Premultiplied,
            side,
            side,
            decoder.DpiX,
            decoder.DpiY,
            pixelData.DetachPixelData());

        // The encoder scales the side x side pixels to TargetSize, so a crop smaller than 512 is
        // enlarged and a larger one is reduced.
        encoder.BitmapTransform.ScaledWidth = TargetSize;
        encoder.BitmapTransform.ScaledHeight = TargetSize;
        encoder.BitmapTransform.InterpolationMode = BitmapInterpolationMode.Fant;

        await encoder.FlushAsync();
    }

    /// <summary>
    /// Deletes a stored artwork image, but only when it lives under the artwork folder.
    /// An image picked in place keeps its original path, so the user's own photo is never removed.
    /// </summary>
    public static void Delete(string imagePath, string folderName = FolderName)
    {
        // A button without artwork has no file to remove.
        if (string.IsNullOrEmpty(imagePath))
        {
            return;
        }

        string folderPrefix = Path.Combine(ApplicationData.Current.LocalFolder.Path, folderName) + Path.DirectorySeparatorChar;
        // The prefix ends with a separator so that a sibling folder whose name merely starts with
        // the artwork folder name doesn't match. Only paths inside the folder pass this check.
        if (!imagePath.StartsWith(folderPrefix, StringComparison.OrdinalIgnoreCase))
        {
            return;
        }

        try
        {
            File.Delete(imagePath);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            Logger.LogDebug(ex, "Soundboard: Could not delete the artwork image '{Path}'", imagePath);
        }
    }
}
