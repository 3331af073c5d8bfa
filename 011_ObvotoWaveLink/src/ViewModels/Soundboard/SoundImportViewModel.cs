using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO.Abstractions;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

/// <summary>
/// Behind the <see cref="Obvoto.WaveLink.Views.Soundboard.SoundImportPage"/>: turns dropped or picked paths
/// into the review queue, decodes each file's waveform peaks in the background,
/// handles each file's trim, its preview and its category, applies the shared rejection rules
/// (<see cref="SoundImportRules"/>), and builds the import results.
/// </summary>
/// <remarks>
/// Decoding is a cancellable, off-thread task per file under a shared parallelism cap. A file the
/// decoder cannot read is converted to WAV first when the conversion service supports it.
/// </remarks>
internal sealed partial class SoundImportViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// The most files decoded at once, so a bulk drop does not start every decode together.
    /// </summary>
    private const int MaxParallelDecodes = 3;

    private readonly IAudioPeaksService _peaks;
    private readonly ISoundConversionService _conversion;
    private readonly ISoundboardService _soundboard;
    private readonly IFileSystem _fileSystem;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly HashSet<string> _downloadedFiles = new(StringComparer.OrdinalIgnoreCase);
    private readonly HashSet<string> _convertedFiles = new(StringComparer.OrdinalIgnoreCase);
    private readonly HashSet<SoundImportFileViewModel> _previewConversions = [];
    private readonly HashSet<string> _failedConversions = new(StringComparer.OrdinalIgnoreCase);
    private SoundImportFileViewModel? _pendingPreview;
    private readonly SemaphoreSlim _decodeGate = new(MaxParallelDecodes);
    private readonly CancellationTokenSource _dialogCts = new();
    private readonly Dictionary<SoundImportFileViewModel, CancellationTokenSource> _decodes = [];
    private readonly SoundboardCategoryOptionViewModel? _presetCategory;
    private bool _disposed;

    /// <summary>
    /// The ordered file queue of review step.
    /// </summary>
    public ObservableCollection<SoundImportFileViewModel> Files { get; } = [];

    /// <summary>
    /// Files that were turned away, with the reason.
    /// </summary>
    public ObservableCollection<SoundImportSkipped> Skipped { get; } = [];

    public SoundImportViewModel(
        IAudioPeaksService peaks,
        ISoundConversionService conversion,
        ISoundboardService soundboard,
        IFileSystem fileSystem,
        IDispatcherQueueWrapper dispatcherQueue,
        IReadOnlyList<SoundboardCategoryOptionViewModel> categoryOptions,
        Guid? presetCategoryId)
    {
        _peaks = peaks;
        _conversion = conversion;
        _soundboard = soundboard;
        _fileSystem = fileSystem;
        _dispatcherQueue = dispatcherQueue;
        CategoryOptions = categoryOptions;

        // Falls back to the option with a null Id when the preset id is missing or not among the
        // options.
        _presetCategory = categoryOptions.FirstOrDefault(o => o.Id == presetCategoryId)
            ?? categoryOptions.FirstOrDefault(o => o.Id is null);

        _soundboard.PreviewStateChanged += OnPreviewStateChanged;
    }

    /// <summary>
    /// The category options a file can be imported into.
    /// </summary>
    public IReadOnlyList<SoundboardCategoryOptionViewModel> CategoryOptions { get; }

    /// <summary>
    /// Drives which body the screen shows. Pick while picking, and
    /// review once any file is queued - falling back to Pick if the last file is removed.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsPickStep))]
    [NotifyPropertyChangedFor(nameof(IsSingleReview))]
    [NotifyPropertyChangedFor(nameof(IsMultiReview))]
    [NotifyPropertyChangedFor(nameof(CanImport))]
    private SoundImportStep _step;

    /// <summary>
    /// Set when an import is turned away - unsupported type or unreadable - so
    /// the page presents its problem. Cleared when the user tries again.
    /// </summary>
    [ObservableProperty]
    private bool _hasRejectionError;

    /// <summary>
    /// Whether a drag is hovering over the drop target.
    /// </summary>
    [ObservableProperty]
    private bool _isDragOver;

    /// <summary>
    /// Shared category for all files in review: ComboBox.SelectedItem after the files are loaded.
    /// Setting it copies the same item to all loaded files, or null if categories diverge.
    /// </summary>
    [ObservableProperty]
    private SoundboardCategoryOptionViewModel? _addAllCategory;

    /// <summary>
    /// Guard against loops from copying the shared value into each file.category.
    /// </summary>
    private bool _syncingAddAll;

    /// <summary>
    /// Whether the pick step is showing.
    /// </summary>
    public bool IsPickStep => Step == SoundImportStep.Pick;

    /// <summary>
    /// Only for one file in the queue and nothing skipped.
    /// </summary>
    public bool IsSingleReview => Step == SoundImportStep.Review && Files.Count == 1 && Skipped.Count == 0;

    /// <summary>
    /// Review of several files, or of one file alongside skipped ones.
    /// </summary>
    public bool IsMultiReview => Step == SoundImportStep.Review && !IsSingleReview;

    /// <summary>
    /// The queue entry or null when the queue does not hold exactly one file.
    /// </summary>
    public SoundImportFileViewModel? Single => Files.Count == 1 ? Files[0] : null;

    /// <summary>
    /// The multi-file summary counters.
    /// </summary>
    public int TotalCount => Files.Count;

    /// <summary>
    /// Number of queued files ready to save.
    /// </summary>
    public int ReadyCount => Files.Count(f => f.IsReady);

    /// <summary>
    /// Whether any queued file is still decoding.
    /// </summary>
    public bool IsDecoding => Files.Any(f => f.IsDecoding);

    /// <summary>
    /// <see langword="true"/> exactly when <see cref="ReadyCount"/> is non-zero and no decodes are occurring.
    /// </summary>
    public bool CanImport => Step == SoundImportStep.Review && !IsDecoding && ReadyCount > 0;

    /// <summary>
    /// Sum of the trimmed lengths of the ready files.
    /// </summary>
    public double TotalTrimmedSeconds =>
        Files.Where(f => f.IsReady).Sum(f => f.TrimmedSeconds);

    /// <summary>
    /// Number of files in <see cref="Skipped"/>.
    /// </summary>
    public int SkippedCount => Skipped.Count;

    /// <summary>
    /// Whether any file was skipped.
    /// </summary>
    public bool HasSkipped => Skipped.Count > 0;
    
    /// <summary>
    /// Expands folders into their files, recursively, and drops hidden entries.
    /// </summary>
    public static List<string> CollectFiles(IFileSystem fileSystem, IEnumerable<string> paths)
    {
        var result = new List<string>();
        foreach (var path in paths)
        {
            if (fileSystem.Directory.Exists(path))
            {
                try
                {
                    // Sorted per folder so a dropped folder queues its files in a stable order.
                    result.AddRange(fileSystem.Directory.EnumerateFiles(path, "*", SearchOption.AllDirectories)
                        .Where(f => !SoundImportRules.IsHidden(f))
                        .OrderBy(f => f, StringComparer.CurrentCulture));
                }
                catch (Exception e) when (e is UnauthorizedAccessException or IOException)
                {
                    // A folder we cannot read contributes nothing; the rest still drops.
                }
            }
            else if (!SoundImportRules.IsHidden(path))
            {
                result.Add(path);
            }
        }
        return result;
    }

    /// <summary>
    /// Adds resolved paths, applying the rejection rules and de-duplicating by path.
    /// </summary>
    /// <remarks>
    /// Synchronous metadata checks only. Each surviving file's decode is queued in the
    /// background under a shared parallelism cap.
    /// </remarks>
    public void AddPaths(IEnumerable<string> paths)
    {
        // Case-insensitive, matching Windows paths; it also grows as files are added so duplicates
        // within one drop are skipped too.
        var existing = Files.Select(f => f.FilePath).ToHashSet(StringComparer.OrdinalIgnoreCase);
        var added = new List<SoundImportFileViewModel>();

        foreach (var path in CollectFiles(_fileSystem, paths))
        {
            if (existing.Contains(path))
            {
                continue;
            }

            long byteLength;
            try
            {
                // Only the size is read here; the decode happens later off the UI path.
                byteLength = _fileSystem.FileInfo.New(path).Length;
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                Skipped.Add(new SoundImportSkipped(Path.GetFileName(path), SoundImportRejection.NotAudio));
                continue;
            }

            var rejection = SoundImportRules.Check(path, byteLength);

            if (rejection != SoundImportRejection.None)
            {
                Skipped.Add(new SoundImportSkipped(Path.GetFileName(path), rejection));
                continue;
            }

            var file = new SoundImportFileViewModel(path, CategoryOptions)
            {
                Category = _presetCategory
            };

            file.PropertyChanged += OnFilePropertyChanged;

            existing.Add(path);
            Files.Add(file);
            added.Add(file);
        }

        // With nothing queued the skips are not shown as a list; they collapse into the single
        // rejection error and the list is cleared.
        if (Files.Count > 0)
        {
            Step = SoundImportStep.Review;
            HasRejectionError = false;
        }
        else
        {
            HasRejectionError = Skipped.Count > 0;
            Skipped.Clear();
        }

        SyncAddAllCategory();
        RaiseSummaryChanged();

        foreach (var file in added)
        {
            // Fire and forget: DecodeAsync catches its own failures and sets the row state itself.
            _ = DecodeAsync(file);
        }
    }

    public bool AddDownloaded(string filePath, string name, string? imagePath, string imageSourceName)
    {
        // Recorded before AddPaths so the download is tracked even if the file is rejected and
        // false is returned.
        _downloadedFiles.Add(filePath);
        AddPaths(new[] { filePath });

        // Searched for again because AddPaths skips duplicates and rejections, so the file may not
        // be in the queue.
        var file = Files.FirstOrDefault(f => string.Equals(f.FilePath, filePath, StringComparison.OrdinalIgnoreCase));
        if (file is null)
        {
            return false;
        }

        file.Name = name;
        file.ImagePath = imagePath;
        file.ImageSourceName = imageSourceName;
        return true;
    }

    /// <summary>
    /// Files downloaded for this import.
    /// </summary>
    public IReadOnlyCollection<string> DownloadedFiles => _downloadedFiles;

    /// <summary>
    /// Temp WAV conversions made during this import.
    /// </summary>
    public IReadOnlyCollection<string> ConvertedFiles => _convertedFiles;

    /// <summary>
    /// Cancels all decodes and resets back to Pick.
    /// </summary>
    public void Reset()
    {
        // Stops playback and any pending conversion preview before the rows go away.
        StopPreview();

        foreach (var file in Files)
        {
            file.PropertyChanged -= OnFilePropertyChanged;
            // Cancels only; the decode's own finally removes it from _decodes, so the dictionary
            // is not changed during this loop.
            CancelDecode(file);
        }
        Files.Clear();
        Skipped.Clear();
        HasRejectionError = false;
        Step = SoundImportStep.Pick;
        RaiseSummaryChanged();
    }

    /// <summary>
    /// Removes file from review.
    /// </summary>
    public void Remove(SoundImportFileViewModel file)
    {
        if (file.IsPreviewActive)
        {
            StopPreview();
        }

        file.PropertyChanged -= OnFilePropertyChanged;
        CancelDecode(file);
        Files.Remove(file);

        // Removing the last file returns to Pick, turning any skips into the rejection error as
        // AddPaths does.
        if (Files.Count == 0)
        {
            HasRejectionError = Skipped.Count > 0;
            Skipped.Clear();
            Step = SoundImportStep.Pick;
        }

        SyncAddAllCategory();
        RaiseSummaryChanged();
    }

    /// <summary>
    /// Only a trimmed file pays the conversion, an untrimmed preview is as it always was.
    /// </summary>
    public void TogglePreview(SoundImportFileViewModel file)
    {
        if (file.IsPreviewActive)
        {
            StopPreview();
            return;
        }

        // Only one preview plays at a time; this also clears any other file waiting on its
        // conversion.
        StopPreview();

        if (NeedsWavForPreview(file))
        {
            SetPendingPreview(file);

            // Add returns false while a conversion for this file is already running, so repeated
            // clicks only re-mark it pending and never start a second conversion.
            if (_previewConversions.Add(file))
            {
                _ = ConvertThenPreviewAsync(file);
            }
            return;
        }

        file.PreviewId = _soundboard.PreviewFile(file.PlayablePath, file.TrimStart, file.TrimEnd);
    }

    /// <summary>
    /// Trim values are fractions of the length: 0 and 1 mean untrimmed, so 0.25 to 1 drops the
    /// first quarter.
    /// </summary>
    private static bool IsTrimmed(SoundImportFileViewModel file) =>
        file.TrimStart > 0 || file.TrimEnd < 1;

    private bool NeedsWavForPreview(SoundImportFileViewModel file) =>
        IsTrimmed(file)
        && _conversion.RequiresWavForTrim(file.PlayablePath)
        && !_failedConversions.Contains(file.PlayablePath);


    private void SetPendingPreview(SoundImportFileViewModel? file)
    {
        if (_pendingPreview is { } pending)
        {
            pending.IsPreviewPending = false;
        }

        _pendingPreview = file;

        if (file is not null)
        {
            file.IsPreviewPending = true;
        }
    }

    /// <summary>
    /// Converting can take a while on a long MP3, "Preview" stays pressed and 
    /// the WAV is cached on the file. If the file or page goes away first the work is simply dropped.
    /// </summary>
    private async Task ConvertThenPreviewAsync(SoundImportFileViewModel file)
    {
        try
        {
            var source = file.PlayablePath;
            var wav = await _conversion.ConvertToWavAsync(source, _dialogCts.Token);

            // The page closed while converting; the WAV is deleted here because it would otherwise
            // never be recorded in ConvertedFiles.
            if (_disposed)
            {
                DeleteQuietly(wav);
                return;
            }

            if (wav is not null)
            {
                _convertedFiles.Add(wav);
                file.PlayablePath = wav;
            }
            else
            {
                // The source is remembered as failed so later previews and the final build play or
                // import the original instead of retrying the conversion.
                _failedConversions.Add(source);
            }

            // The preview starts only if the user still wants this file previewed and it is still
            // queued; another Preview click or a removal in the meantime leaves it silent.
            if (_pendingPreview == file && Files.Contains(file))
            {
                SetPendingPreview(null);
                file.PreviewId = _soundboard.PreviewFile(file.PlayablePath, file.TrimStart, file.TrimEnd);
            }
        }
        catch (OperationCanceledException)
        {
        }
        finally
        {
            // Clears the in-flight marker in every outcome so a later Preview click can start a
            // new conversion.
            _previewConversions.Remove(file);

            if (_pendingPreview == file)
            {
                SetPendingPreview(null);
            }
        }
    }

    public void StopPreview()
    {
        SetPendingPreview(null);
        _soundboard.StopPreview();
    }

    /// <summary>
    /// Sets the trim on the file, stopping its preview if it was playing.
    /// </summary>
    public void SetTrim(SoundImportFileViewModel file, double start, double end)
    {
        if (file.IsPreviewActive)
        {
            StopPreview();
        }

        file.TrimStart = start;
        file.TrimEnd = end;
        // Only the total changes here; ready and decoding counts stay the same.
        OnPropertyChanged(nameof(TotalTrimmedSeconds));
    }

    /// <summary>
    /// The ready queue entries as import results.
    /// </summary>
    public IReadOnlyList<SoundImportResult> BuildResults() =>
        Files.Where(f => f.IsReady).Select(f => f.ToResult()).ToList();

    /// <summary>
    /// The ready queue entries as import results, with trimmed files converted to WAV where the trim needs it.
    /// </summary>
    public async Task<IReadOnlyList<SoundImportResult>> BuildResultsAsync(CancellationToken cancellationToken)
    {
        // Copied into a list so entries can be replaced with their WAV path in place.
        var results = BuildResults().ToList();

        for (int i = 0; i < results.Count; i++)
        {
            var result = results[i];
            // Same trim test as IsTrimmed, applied to the result; an untrimmed file keeps its
            // original path. Files that failed conversion before are kept as they are rather than
            // converted again.
            if ((result.TrimStart > 0 || result.TrimEnd < 1)
                && _conversion.RequiresWavForTrim(result.FilePath)
                && !_failedConversions.Contains(result.FilePath))
            {
                var wav = await _conversion.ConvertToWavAsync(result.FilePath, cancellationToken);
                if (wav is null)
                {
                    _failedConversions.Add(result.FilePath);
                }
                else
                {
                    _convertedFiles.Add(wav);
                    results[i] = result with { FilePath = wav };
                }
            }
        }

        return results;
    }

    /// <summary>
    /// Every queued file's image path, where it has one.
    /// </summary>
    public IEnumerable<string> StoredImages =>
        Files.Select(f => f.ImagePath).Where(p => !string.IsNullOrEmpty(p))!;

    private void OnFilePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(SoundImportFileViewModel.Category))
        {
            SyncAddAllCategory();
        }
    }

    /// <summary>
    /// Reads the shared value from the first file, null when there are no files or they diverge.
    /// </summary>
    private void SyncAddAllCategory()
    {
        // Set while writing AddAllCategory so OnAddAllCategoryChanged does not copy the recomputed
        // value back into every file.
        _syncingAddAll = true;
        try
        {
            var first = Files.FirstOrDefault()?.Category;
            // Example: two files in one category give that category; if one differs, the shared
            // box shows null.
            AddAllCategory = first is not null && Files.All(f => Equals(f.Category, first))
                ? first
                : null;
        }
        finally
        {
            _syncingAddAll = false;
        }
    }

    partial void OnAddAllCategoryChanged(SoundboardCategoryOptionViewModel? value)
    {
        // A null value means the files diverge; it is never pushed down, so each file keeps its
        // own category.
        if (_syncingAddAll || value is null)
        {
            return;
        }

        foreach (var file in Files)
        {
            file.Category = value;
        }
    }

    private async Task DecodeAsync(SoundImportFileViewModel file)
    {
        // Linked to the dialog token so either removing this file or disposing the page cancels
        // the decode, including while it waits on the gate.
        var decode = CancellationTokenSource.CreateLinkedTokenSource(_dialogCts.Token);
        _decodes[file] = decode;

        AudioPeaksResult result;

        try
        {
            await _decodeGate.WaitAsync(decode.Token);
            try
            {
                result = await _peaks.GetPeaksAsync(file.FilePath, decode.Token);
                // A file the decoder cannot read gets one more try through a WAV conversion before
                // it is marked unreadable.
                if (result.Outcome == AudioPeaksOutcome.Unreadable && _conversion.CanConvert(file.FilePath))
                {
                    result = await DecodeConvertedAsync(file, decode.Token);
                }
            }
            finally
            {
                // The gate is released only while the view model is live; after Dispose the
                // semaphore is disposed and Release would throw.
                if (!_disposed)
                {
                    _decodeGate.Release();
                }
            }
        }
        catch (OperationCanceledException)
        {
            // The file left the queue, cleared or the import was abandoned.
            return;
        }
        catch (Exception)
        {
            // A failed decode is never allowed to leave a row stuck on "Decoding".
            result = AudioPeaksResult.Unreadable;
        }
        finally
        {
            _decodes.Remove(file);
            decode.Dispose();
        }

        // The file may have been removed or the queue reset while decoding; a result for a file no
        // longer queued is dropped.
        if (!Files.Contains(file))
        {
            return;
        }

        switch (result.Outcome)
        {
            case AudioPeaksOutcome.Decoded:
                // Peaks is non-null for the Decoded outcome.
                file.Buckets = result.Peaks!.Buckets;
                file.DurationSeconds = result.Peaks.Duration.TotalSeconds;
                file.State = SoundImportFileState.Ready;
                break;
            case AudioPeaksOutcome.TooLong:
                // Duration is there even though it cannot be drawn - the file is still usable.
                file.DurationSeconds = result.Duration?.TotalSeconds ?? 0;
                file.State = SoundImportFileState.Ready;
                break;
            default:
                file.State = SoundImportFileState.CantRead;
                break;
        }

        RaiseSummaryChanged();
    }

    private async Task<AudioPeaksResult> DecodeConvertedAsync(SoundImportFileViewModel file, CancellationToken cancellationToken)
    {
        var wav = await _conversion.ConvertToWavAsync(file.FilePath, cancellationToken);
        if (wav is null)
        {
            return AudioPeaksResult.Unreadable;
        }

        // The conversion finished after the page closed; the temp WAV is deleted and the decode
        // ends as cancelled so nothing touches the file.
        if (_disposed)
        {
            DeleteQuietly(wav);
            throw new OperationCanceledException(cancellationToken);
        }

        _convertedFiles.Add(wav);
        file.PlayablePath = wav;
        return await _peaks.GetPeaksAsync(wav, cancellationToken);
    }

    private void DeleteQuietly(string? path)
    {
        if (path is null)
        {
            return;
        }

        try
        {
            _fileSystem.File.Delete(path);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
        }
    }

    private void CancelDecode(SoundImportFileViewModel file)
    {
        if (_decodes.TryGetValue(file, out var cts))
        {
            cts.Cancel();
        }
    }

    private void OnPreviewStateChanged(object? sender, SoundboardPreviewStateChanged e)
    {
        // The event may arrive off the UI thread, so row updates go through the dispatcher.
        _dispatcherQueue.TryEnqueue(() =>
        {
            foreach (var file in Files)
            {
                var matches = file.PreviewId is { } id && id == e.SoundId;
                file.IsPreviewPlaying = matches && e.IsPlaying;
                file.PreviewProgress = matches && e.IsPlaying ? e.Progress : 0;
                // A stopped preview drops its id so a later event for that id no longer matches
                // the row.
                if (matches && !e.IsPlaying)
                {
                    file.PreviewId = null;
                }
            }
        });
    }

    private void RaiseSummaryChanged()
    {
        OnPropertyChanged(nameof(IsPickStep));
        OnPropertyChanged(nameof(IsSingleReview));
        OnPropertyChanged(nameof(IsMultiReview));
        OnPropertyChanged(nameof(Single));
        OnPropertyChanged(nameof(TotalCount));
        OnPropertyChanged(nameof(ReadyCount));
        OnPropertyChanged(nameof(IsDecoding));
        OnPropertyChanged(nameof(CanImport));
        OnPropertyChanged(nameof(TotalTrimmedSeconds));
        OnPropertyChanged(nameof(SkippedCount));
        OnPropertyChanged(nameof(HasSkipped));
    }

    public void Dispose()
    {
        // Unsubscribed first so no preview event is queued against a disposed view model.
        _soundboard.PreviewStateChanged -= OnPreviewStateChanged;
        _soundboard.StopPreview();

        foreach (var file in Files)
        {
            file.PropertyChanged -= OnFilePropertyChanged;
        }

        // Cancelling first stops pending decodes and conversions; _disposed is then set before the
        // gate is disposed so their finally blocks skip Release.
        _dialogCts.Cancel();
        _dialogCts.Dispose();
        _disposed = true;
        _decodeGate.Dispose();
    }
}
