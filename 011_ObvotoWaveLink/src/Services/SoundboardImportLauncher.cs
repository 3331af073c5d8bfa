/*
 * Opens the soundboard import dialog, fills it with local paths or a downloaded sound, and imports
 * what the user accepts. ShowCoreAsync builds a new SoundImportViewModel for each dialog and
 * stores it in _openImport while the dialog is up. The private ShowAsync pairs that view model
 * with the dialog's task in _openDialog. This lets AddDownloadedAsync add later downloads to the
 * visible dialog instead of opening another one. When the dialog closes, downloaded or converted
 * files that did not end up in the import results are deleted.
 */
using System.IO.Abstractions;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Obvoto.WaveLink.Views.Soundboard;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Opens SoundboardImportDialog and imports the accepted sounds into the soundboard.
/// </summary>
internal sealed class SoundboardImportLauncher
{
    private readonly SoundboardViewModel _soundboard;
    private readonly ISoundboardService _soundboardService;
    private readonly IAudioPeaksService _peaks;
    private readonly ISoundConversionService _conversion;
    private readonly ISoundboardDownloadService _downloads;
    private readonly IFileSystem _fileSystem;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly IDialogService _dialogService;
    private readonly SoundboardStreamDeckAnnouncement _announcement;
    /// <summary>
    /// Set only while a dialog is showing; together with _openDialog it tells AddDownloadedAsync
    /// whether a dialog is available to receive more sounds.
    /// </summary>
    private SoundImportViewModel? _openImport;
    private Task? _openDialog;

    public SoundboardImportLauncher(
        SoundboardViewModel soundboard,
        ISoundboardService soundboardService,
        IAudioPeaksService peaks,
        ISoundConversionService conversion,
        ISoundboardDownloadService downloads,
        IFileSystem fileSystem,
        IDispatcherQueueWrapper dispatcherQueue,
        IDialogService dialogService,
        SoundboardStreamDeckAnnouncement announcement)
    {
        _soundboard = soundboard;
        _soundboardService = soundboardService;
        _peaks = peaks;
        _conversion = conversion;
        _downloads = downloads;
        _fileSystem = fileSystem;
        _dispatcherQueue = dispatcherQueue;
        _dialogService = dialogService;
        _announcement = announcement;
    }

    public Task ShowAsync(IReadOnlyList<string> initialPaths, Guid? categoryId)
        => ShowAsync(categoryId, import =>
        {
            // Paths are added only when the list is non-empty.
            if (initialPaths.Count > 0)
            {
                import.AddPaths(initialPaths);
            }
        });

    public Task AddDownloadedAsync(SoundboardDownloadedSound sound)
    {
        // Both fields must be set, and the caller gets the running dialog's task, so awaiting it
        // waits for that dialog to close.
        if (_openImport is not null && _openDialog is not null)
        {
            Add(_openImport, sound);
            return _openDialog;
        }

        return ShowAsync(null, import => Add(import, sound));
    }

    private static void Add(SoundImportViewModel import, SoundboardDownloadedSound sound)
    {
        // When the view model does not accept the sound, its stored artwork file is deleted here
        // so it is not left behind.
        if (!import.AddDownloaded(sound.FilePath, sound.Name, sound.ImagePath, sound.ImageSourceName))
        {
            SoundboardArtworkStore.Delete(sound.ImagePath, "SoundboardArtwork");
        }
    }

    private Task ShowAsync(Guid? categoryId, Action<SoundImportViewModel> fill)
    {
        // ShowCoreAsync runs synchronously up to awaiting the dialog, and by then it has set
        // _openImport. Only then is the returned task recorded as the open dialog's task. When the
        // owner window is missing, this call never sets _openImport.
        var task = ShowCoreAsync(categoryId, fill);
        if (_openImport is not null)
        {
            _openDialog = task;
        }

        return task;
    }

    private void ReleaseOpenImport(SoundImportViewModel import)
    {
        // Compares by reference so a finishing dialog never clears the state of a newer one;
        // calling it twice for the same import does nothing the second time.
        if (ReferenceEquals(_openImport, import))
        {
            _openImport = null;
            _openDialog = null;
        }
    }

    private async Task ShowCoreAsync(Guid? categoryId, Action<SoundImportViewModel> fill)
    {
        // Each dialog gets its own view model, built with a copy of the current category options
        // taken at this moment.
        var import = new SoundImportViewModel(
            _peaks,
            _conversion,
            _soundboardService,
            _fileSystem,
            _dispatcherQueue,
            _soundboard.CategoryOptions.ToList(),
            categoryId);
        fill(import);

        // Stays empty unless the user confirms, so after a cancel or a failure the finally block
        // deletes every downloaded and converted file.
        IReadOnlyList<SoundImportResult> imported = [];
        var ownerWindow = ApplicationBase.Current.MainWindow;
        try
        {
            // The dialog needs an owner window; without one, clean up and stop.
            if (ownerWindow is null)
            {
                foreach (var leftover in import.StoredImages.ToList())
                {
                    SoundboardArtworkStore.Delete(leftover, "SoundboardArtwork");
                }

                import.Dispose();
                return;
            }

            _openImport = import;
            var outcome = await _dialogService.ShowDialogAsync<SoundboardImportDialog>(ownerWindow, dialog => dialog.Initialize(import));
            // Released as soon as the dialog closes, before results are built, so a download
            // arriving during the build opens a new dialog instead of joining this one.
            ReleaseOpenImport(import);
            if (outcome == ContentDialogResult.Primary)
            {
                imported = await import.BuildResultsAsync(CancellationToken.None);
                _soundboard.ImportSounds(imported);

                // The announcement owns its first-use decision.
                if (imported.Count > 0)
                {
                    // Not awaited. ShowAfterImportAsync catches and logs its own failures, so the
                    // import completes without waiting out the announcement's delay.
                    _announcement.ShowAfterImportAsync(ownerWindow, SoundboardStreamDeckAnnouncementViewModel.DemoSoundsFrom(_soundboard.Pads));
                }
            }
        }
        finally
        {
            ReleaseOpenImport(import);
            // Paths are matched case-insensitively. For example, with downloads a.wav and b.wav
            // and results containing A.WAV, only b.wav is deleted.
            var kept = imported.Select(r => r.FilePath).ToHashSet(StringComparer.OrdinalIgnoreCase);
            foreach (var file in import.DownloadedFiles.Concat(import.ConvertedFiles).Where(f => !kept.Contains(f)))
            {
                _downloads.Delete(file);
            }
        }
    }
}
