using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.Navigation;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Imports a sound delivered by a deep link and shows it in the Soundboard.
/// </summary>
/// <remarks>
/// Only links whose source is on the allowed list are imported; a refused source is
/// reported in the Soundboard. The sound is downloaded first, then the optional image.
/// A failed image still yields the pad, just without artwork.
/// </remarks>
internal sealed class SoundboardDeepLinkHandler
{
    /// <summary>
    /// Limit for the sound and image downloads together.
    /// </summary>
    private static readonly TimeSpan DownloadTimeout = TimeSpan.FromSeconds(60);

    private readonly ISoundboardAllowedHostsProvider _allowedHosts;
    private readonly ISoundboardDownloadService _downloads;
    private readonly IWindowNavigationService _windowNavigation;
    private readonly Lazy<SoundboardImportLauncher> _importLauncher;
    private readonly Lazy<SoundboardViewModel> _soundboard;
    private readonly Lazy<IDeviceNavigationCoordinator> _navigation;
    private readonly ILogger<SoundboardDeepLinkHandler> _log;
    /// <summary>
    /// Keyed by the sound's absolute URI with ordinal comparison, so two links to the same sound
    /// collide even if their names or images differ. The set is not locked, so it relies on every
    /// HandleAsync call running on one thread.
    /// </summary>
    private readonly HashSet<string> _inProgress = new(StringComparer.Ordinal);

    public SoundboardDeepLinkHandler(
        ISoundboardAllowedHostsProvider allowedHosts,
        ISoundboardDownloadService downloads,
        Lazy<SoundboardImportLauncher> importLauncher,
        Lazy<SoundboardViewModel> soundboard,
        IWindowNavigationService windowNavigation,
        Lazy<IDeviceNavigationCoordinator> navigation,
        ILogger<SoundboardDeepLinkHandler> log)
    {
        _allowedHosts = allowedHosts;
        _downloads = downloads;
        _importLauncher = importLauncher;
        _soundboard = soundboard;
        _windowNavigation = windowNavigation;
        _navigation = navigation;
        _log = log;
    }
    
    /// <summary>
    /// Imports the sound a deep link carries, provided its source is allowed.
    /// </summary>
    /// <remarks>
    /// A link that is already being imported is ignored.
    /// </remarks>
    public async Task HandleAsync(Uri link)
    {
        // A null request means the link carried no import at all. That is logged and dropped
        // without touching the allowed-hosts check or the in-progress set.
        var request = SoundboardDeepLinkParser.Parse(link);
        if (request is null)
        {
            _log.LogInformation("Soundboard: Received the '{Scheme}' scheme with no import - probably a handler refresh", link.Scheme);
            return;
        }

        var key = request.SoundUri.AbsoluteUri;
        // Add returns false when the same sound is already in flight, so the second link is
        // dropped rather than queued.
        if (!_inProgress.Add(key))
        {
            _log.LogDebug("Soundboard: Ignoring the duplicate deep link '{Url}'", request.SoundUri);
            return;
        }

        // The finally below always removes the key, on refusal, failed download or exception
        // alike, so the same link can be retried afterwards.
        try
        {
            // A link that starts the app is checked against the downloaded list, not the older one.
            await _allowedHosts.WaitForFirstDownloadAsync();
            if (!_allowedHosts.IsAllowedSource(request.SoundUri))
            {
                _log.LogInformation("Soundboard: Refused the deep link '{Url}' - its domain is not an allowed soundbyte source", request.SoundUri);

                // The Soundboard reports the refusal instead of silently never showing the sound.
                await ShowSourceNotAllowedAsync(DeepLinkSources.DescribeHost(request.SoundUri));
                return;
            }

            // A null result means the sound could not be fetched and was already logged. Nothing
            // is shown and no navigation happens.
            var sound = await DownloadAsync(request);
            if (sound is null)
            {
                return;
            }

            // The download runs before waiting for the window, so a link that arrives during
            // startup fetches while the app loads.
            await WaitForMainViewAsync();

            _navigation.Value.SelectSoundboardItem();
            // The import dialog takes the sound (or the dialog already open does); reached only once
            // the source has passed the allowed-list check.
            await _importLauncher.Value.AddDownloadedAsync(sound);
        }
        catch (Exception e)
        {
            // Catches anything left over, including failures in navigation or the view model, so a
            // bad link never escapes into the activation path.
            _log.LogError(e, "Soundboard: Could not import the deep link '{Url}'", request.SoundUri);
        }
        finally
        {
            _inProgress.Remove(key);
        }
    }
    
    /// <summary>
    /// Tells the Soundboard a source was refused, once the window exists to show it.
    /// </summary>
    private async Task ShowSourceNotAllowedAsync(string source)
    {
        try
        {
            // This can wait indefinitely if the app never reaches the fully loaded state. The
            // caller's key stays in the in-progress set until then.
            await WaitForMainViewAsync();

            _navigation.Value.SelectSoundboardItem();
            _soundboard.Value.ShowSourceNotAllowedToast(source);
        }
        catch (Exception e)
        {
            _log.LogError(e, "Soundboard: Failed to report the refused source {Source}", source);
        }
    }

    /// <returns>The downloaded sound, or absent when it could not be fetched.</returns>
    private async Task<SoundboardDownloadedSound?> DownloadAsync(SoundboardDeepLinkRequest request)
    {
        // One token spans both downloads, so a slow sound leaves less time for the image. For
        // example, 50 s on the sound leaves 10 s for the image.
        using var timeout = new CancellationTokenSource(DownloadTimeout);

        string soundPath;
        try
        {
            soundPath = await _downloads.DownloadSoundAsync(request.SoundUri, timeout.Token);
        }
        catch (Exception e) when (e is SoundboardDownloadException
            or HttpRequestException
            or IOException
            or UnauthorizedAccessException
            or OperationCanceledException)
        {
            // Without the sound there is nothing to import.
            _log.LogWarning(e, "Soundboard: Could not download '{Url}'", request.SoundUri);
            return null;
        }

        // The image is optional; a failure is logged inside and leaves the pad without artwork.
        var image = request.ImageUri is { } imageUri ? await TryStoreImageAsync(imageUri, timeout.Token) : (null, null);

        // Name comes from the request, not from the downloaded file.
        return new SoundboardDownloadedSound(soundPath, request.Name, image.ImagePath, image.ImageSourceName);
    }

    /// <summary>
    /// Downloads the image and moves it into the soundboard's artwork store, cropped to a centered square.
    /// </summary>
    /// <remarks>
    /// Any failure yields no image, so the sound is still imported. The download is deleted either way.
    /// </remarks>
    private async Task<(string? ImagePath, string? ImageSourceName)> TryStoreImageAsync(Uri imageUri, CancellationToken cancellationToken)
    {
        string? downloaded = null;
        try
        {
            // If this throws, downloaded stays null and Delete receives null in the finally.
            downloaded = await _downloads.DownloadImageAsync(imageUri, cancellationToken);

            // App-owned storage, recropped to a centered square.
            var stored = await SoundboardArtworkStore.StoreCenteredSquareAsync(await StorageFile.GetFileFromPathAsync(downloaded), "SoundboardArtwork");
            // The source name is taken from the image URI, not from the stored file's path.
            return (stored, SoundboardDeepLink.FileNameOf(imageUri));
        }
        catch (Exception e)
        {
            // Nothing to render - ship the sound alone.
            _log.LogWarning(e, "Soundboard: Could not use the image '{Url}'", imageUri);
            return (null, null);
        }
        finally
        {
            // This runs after StoreCenteredSquareAsync has produced its own stored copy, so only
            // the temporary download is removed.
            _downloads.Delete(downloaded);
        }
    }

    /// <summary>
    /// Completes once the app is fully loaded.
    /// </summary>
    private Task WaitForMainViewAsync()
    {
        // Checked first so an already loaded app neither subscribes nor waits.
        if (_windowNavigation.DesiredState.IsAppFullyLoaded())
        {
            return Task.CompletedTask;
        }

        // Continuations run asynchronously, so the awaiting import does not resume inside the
        // DesiredStateChanged raise.
        var shown = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);

        void OnChanged(object? sender, EventArgs e)
        {
            // State changes before full load are ignored and the handler stays subscribed.
            if (!_windowNavigation.DesiredState.IsAppFullyLoaded())
            {
                return;
            }

            // Unsubscribes on the first fully loaded change, so each wait detaches itself once it
            // completes.
            _windowNavigation.DesiredStateChanged -= OnChanged;
            shown.TrySetResult();
        }

        _windowNavigation.DesiredStateChanged += OnChanged;

        return shown.Task;
    }
}

/// <summary>
/// A soundbyte after its downloads have completed.
/// </summary>
/// <remarks>
/// <paramref name="ImagePath"/> and <paramref name="ImageSourceName"/> are both absent when no image was stored.
/// </remarks>
internal sealed record SoundboardDownloadedSound(string FilePath, string Name, string? ImagePath, string? ImageSourceName);
