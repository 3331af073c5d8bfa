using System.Security.Cryptography;
using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;

namespace Obvoto.BaseClasses.WinUI.ProcessIcons;

/// <summary>
/// Keeps the icons of applications as PNG files under <c>AppInfoIconCache/process-icons/</c> in the application's
/// data folder: an icon is taken once from the application's executable (or its fallback icon file) and read from
/// the cache afterwards.
/// </summary>
public sealed partial class ProcessIconCache(IApplicationConfiguration configuration, ILogger<ProcessIconCache> log) : IProcessIconCache
{
    private const uint IconSize = 64;

    /// <summary>The source while an icon isn't known, or can't be had: no image.</summary>
    public static readonly Uri PlaceholderSource = new("about:blank");

    private readonly string _directory = Path.Combine(configuration.AppDataDirectory, "AppInfoIconCache", "process-icons");

    public IAsyncImageSource GetAsyncImageSource(AppInfo appInfo) => new CachedIconSource(this, appInfo);

    public async Task<string?> GetIconPathWithFallbackAsync(AppInfo appInfo)
    {
        var path = Path.Combine(_directory, GetFileName(appInfo));
        if (File.Exists(path))
        {
            return path;
        }
        foreach (var source in new[] { appInfo.ExecutablePath, appInfo.FallbackDisplayIcon })
        {
            if (!string.IsNullOrEmpty(source) && File.Exists(source) && await TryWriteIconAsync(source, path))
            {
                return path;
            }
        }
        return null;
    }

    public void Clear()
    {
        if (Directory.Exists(_directory))
        {
            Directory.Delete(_directory, recursive: true);
        }
    }

    private static string GetFileName(AppInfo appInfo) =>
        Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(appInfo.GetCacheKey()))) + ".png";

    /// <summary>Writes the file's shell icon as a PNG.</summary>
    private async Task<bool> TryWriteIconAsync(string sourceFile, string path)
    {
        try
        {
            var file = await StorageFile.GetFileFromPathAsync(sourceFile);
            using StorageItemThumbnail thumbnail = await file.GetThumbnailAsync(ThumbnailMode.SingleItem, IconSize);
            var decoder = await BitmapDecoder.CreateAsync(thumbnail);
            using var bitmap = await decoder.GetSoftwareBitmapAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied);
            Directory.CreateDirectory(_directory);
            using (var output = File.Create(path))
            using (IRandomAccessStream stream = output.AsRandomAccessStream())
            {
                var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);
                encoder.SetSoftwareBitmap(bitmap);
                await encoder.FlushAsync();
            }
            return true;
        }
        catch (Exception ex)
        {
            log.LogWarning(ex, "No icon could be taken from {File}", sourceFile);
            File.Delete(path);
            return false;
        }
    }

    /// <summary>An application's icon: the cached file once there is one, no image until then.</summary>
    private sealed partial class CachedIconSource(ProcessIconCache cache, AppInfo appInfo) : ObservableObject, IAsyncImageSource
    {
        [ObservableProperty]
        public partial Uri Source { get; private set; } = PlaceholderSource;

        public async Task<Uri> LoadSourceAsync()
        {
            if (await cache.GetIconPathWithFallbackAsync(appInfo) is { } path)
            {
                Source = new Uri(path);
            }
            return Source;
        }
    }
}
