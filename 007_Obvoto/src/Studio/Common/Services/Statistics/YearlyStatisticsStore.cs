using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using Obvoto.BaseClasses.Core.Wrapper;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// Reads and writes one <see cref="YearlyStatistics"/> per year under <c>Statistics</c>, keyed by
/// the year alone.
/// </summary>
/// <remarks>
/// Every write keeps the file it replaces as the year&apos;s <c>.bak</c>, which is read back when
/// the year&apos;s file is missing or could not be parsed. A file that fails to parse is moved to
/// <c>Backup</c>, and a file with a newer <see cref="YearlyStatistics.SchemaVersion"/> is neither
/// normalized nor overwritten. A failed write is kept and written again with the next save.
/// </remarks>
internal sealed class YearlyStatisticsStore(
    IFileSystem fileSystem,
    string appDataDirectory,
    ITaskWrapper task,
    TimeProvider timeProvider,
    ILogger log)
{
    /// <summary>The folder these files are kept in.</summary>
    public const string DirectoryName = "Statistics";

    /// <summary>The subfolder an unparseable year&apos;s file is moved aside to.</summary>
    public const string BackupDirectoryName = "Backup";

    private readonly string _directory = fileSystem.Path.Combine(appDataDirectory, DirectoryName);
    private readonly object _gate = new();
    private readonly SortedDictionary<int, string> _pendingWrites = [];
    private readonly SortedDictionary<int, string> _failedWrites = [];
    /// <summary>
    /// This is true while exactly one writer, a task or Flush, drains _pendingWrites. It is guarded
    /// by _gate, like both maps.
    /// </summary>
    private bool _isWriting;

    /// <summary>Where <paramref name="year"/>&apos;s file is kept.</summary>
    public string GetPath(int year) => fileSystem.Path.Combine(_directory, string.Create(CultureInfo.InvariantCulture, $"{year}.json"));

    /// <summary>Where <paramref name="year"/>&apos;s previous version is kept, replaced on each save.</summary>
    public string GetPreviousVersionPath(int year) => GetPath(year) + ".bak";

    /// <summary>The years that have a file, oldest first; empty when they cannot be listed.</summary>
    public IReadOnlyList<int> ListYears()
    {
        try
        {
            if (!fileSystem.Directory.Exists(_directory)) return Array.Empty<int>();
            // Names that are not a plain positive integer are dropped. NumberStyles.None rejects
            // "-1", " 2024" and "2,024", and "0" is filtered out too.
            return fileSystem.Directory.EnumerateFiles(_directory, "*.json")
                .Select(path => int.TryParse(fileSystem.Path.GetFileNameWithoutExtension(path),
                    NumberStyles.None, CultureInfo.InvariantCulture, out var year) ? year : 0)
                .Where(year => year > 0)
                .Order()
                .ToList();
        }
        catch (Exception exception)
        {
            log.LogWarning(exception, "Could not list the yearly statistics");
            return Array.Empty<int>();
        }
    }

    /// <summary>
    /// Reads <paramref name="year"/>&apos;s file, with the outcome rather than throwing.
    /// </summary>
    /// <remarks>
    /// A file that fails to parse is moved aside; when that fails the year is reported as
    /// unreadable. When the file is missing or was moved aside, the previous version is read
    /// instead.
    /// </remarks>
    public YearFile Load(int year)
    {
        var path = GetPath(year);
        YearFile result;
        try
        {
            result = Read(year, path);
        }
        catch (JsonException exception)
        {
            // If the bad file cannot be moved, Unreadable stops writes from replacing it, and the
            // previous version is not tried.
            if (!MoveCorruptAside(year, path, exception)) return new YearFile(YearFileState.Unreadable, null);
            // The file is gone now, so a fresh document may be written once the previous version
            // has been tried.
            result = new YearFile(YearFileState.Replaced, null);
        }
        return result.State switch
        {
            YearFileState.New or YearFileState.Replaced => LoadPreviousVersion(year, result),
            _ => result,
        };
    }

    /// <summary>
    /// Serializes on the calling thread but writes the bytes off it. A failed write is added back
    /// to the pending batch, so the next save writes it and everything since.
    /// </summary>
    public void Save(YearlyStatistics statistics)
    {
        string json;
        try
        {
            // Serializing here captures the document as it is now. The background write therefore
            // never reads a document that is still being changed.
            json = JsonSerializer.Serialize(statistics, YearlyStatisticsJson.Statistics);
        }
        catch (Exception exception)
        {
            log.LogWarning(exception, "Could not serialize the yearly statistics of {Year}", statistics.Year);
            return;
        }
        try
        {
            lock (_gate)
            {
                // Failed years rejoin the batch first, and the assignment below then overwrites
                // the same year with this newer JSON.
                RetryFailedWrites();
                // Only the newest unwritten JSON of a year is kept. An older one still queued is
                // replaced.
                _pendingWrites[statistics.Year] = json;
                // A writer is already draining the batch and picks this year up before it stops,
                // so no second task is started.
                if (_isWriting) return;
                _isWriting = true;
            }
            task.Run(WritePending);
        }
        catch (Exception exception)
        {
            log.LogWarning(exception, "Could not start writing the yearly statistics");
            lock (_gate)
            {
                // If task.Run threw, nothing would clear the flag. Resetting it and pulsing lets
                // Flush waiters go on and the next Save start a writer. The JSON stays pending.
                _isWriting = false;
                Monitor.PulseAll(_gate);
            }
        }
    }

    /// <summary>Blocks until every pending write finished writing or <paramref name="timeout"/> elapsed.</summary>
    /// <returns>Whether everything reached a file; <see langword="false"/> when the timeout elapsed or a write failed.</returns>
    /// <remarks>A failed write stays in the batch and the next call tries it again.</remarks>
    public bool Flush(TimeSpan timeout)
    {
        // TickCount64 is monotonic, so a change of the wall clock cannot stretch or cut the wait.
        // For example, a 2 s timeout gives a deadline 2000 ms from now.
        var deadline = Environment.TickCount64 + (long)timeout.TotalMilliseconds;
        lock (_gate)
        {
            while (_isWriting)
            {
                var remaining = deadline - Environment.TickCount64;
                if (remaining <= 0) return false;
                // Wait releases the lock until a pulse or the time is up. The loop recomputes what
                // is left, since any pulse wakes it.
                Monitor.Wait(_gate, TimeSpan.FromMilliseconds(remaining));
            }
            RetryFailedWrites();
            if (_pendingWrites.Count == 0) return true;
            // Flush writes the rest on the calling thread. Holding the flag makes a concurrent
            // Save only queue its year.
            _isWriting = true;
        }
        WritePending();
        // This is false while any year sits in _failedWrites waiting for the next retry.
        lock (_gate) return _failedWrites.Count == 0;
    }

    /// <remarks>A year saved while the batch was writing keeps its own, newer value.</remarks>
    private void RetryFailedWrites()
    {
        // TryAdd keeps a pending entry, which is always newer than the failed one.
        foreach (var (year, json) in _failedWrites) _pendingWrites.TryAdd(year, json);
        _failedWrites.Clear();
    }

    /// <remarks>Years saved while writing went on join the batch instead of starting another task.</remarks>
    private void WritePending()
    {
        while (true)
        {
            int year;
            string json;
            lock (_gate)
            {
                if (_pendingWrites.Count == 0)
                {
                    _isWriting = false;
                    Monitor.PulseAll(_gate);
                    return;
                }
                (year, json) = _pendingWrites.First();
                _pendingWrites.Remove(year);
            }
            // A failed year is kept for retry only when no newer save for it arrived while
            // writing. Otherwise the newer JSON wins and the failed one is dropped.
            if (!Write(year, json)) lock (_gate) if (!_pendingWrites.ContainsKey(year)) _failedWrites[year] = json;
        }
    }

    /// <returns>Whether the file was replaced.</returns>
    /// <remarks>
    /// Written as TMP then moved, so a read never sees half a file, and what it replaces is kept
    /// as the year&apos;s previous-version file.
    /// </remarks>
    private bool Write(int year, string json)
    {
        try
        {
            var path = GetPath(year);
            // The temporary file sits next to the target, so the move stays on the same volume.
            var temporaryPath = path + ".tmp";
            fileSystem.Directory.CreateDirectory(_directory);
            WriteToDisk(temporaryPath, json);
            // File.Replace needs an existing destination, so the first write of a year moves
            // instead and leaves no previous version.
            if (fileSystem.File.Exists(path)) fileSystem.File.Replace(temporaryPath, path, GetPreviousVersionPath(year), true);
            else fileSystem.File.Move(temporaryPath, path, true);
            log.LogDebug("Stored the yearly statistics of {Year} ({Length} characters)", year, json.Length);
            return true;
        }
        catch (Exception exception)
        {
            log.LogWarning(exception, "Could not write the yearly statistics of {Year}; trying again with the next save", year);
            return false;
        }
    }

    private void WriteToDisk(string path, string json)
    {
        var bytes = Encoding.UTF8.GetBytes(json);
        using var stream = fileSystem.FileStream.New(path, FileMode.Create, FileAccess.Write, FileShare.None);
        stream.Write(bytes, 0, bytes.Length);
        // Flush(true) pushes the bytes to the disk before the rename, so a crash cannot leave the
        // year's file renamed but empty.
        stream.Flush(true);
    }

    /// <summary>Throws <see cref="JsonException"/> for a file that cannot be parsed.</summary>
    private YearFile Read(int year, string path)
    {
        var name = fileSystem.Path.GetFileName(path);
        string text;
        int schemaVersion;
        YearlyStatistics statistics;
        try
        {
            // A missing file is not an error. Load then tries the previous version.
            if (!fileSystem.File.Exists(path)) return new YearFile(YearFileState.New, null);
            text = fileSystem.File.ReadAllText(path);
        }
        catch (Exception exception)
        {
            log.LogWarning(exception, "Could not read the yearly statistics file {File}; collecting nothing for {Year} until it can be read", name, year);
            // Errors other than parsing, such as a locked file, give Unreadable. That blocks
            // writes, so the file is not overwritten.
            return new YearFile(YearFileState.Unreadable, null);
        }
        // Only the header is read first, so a newer schema is recognized before the full parse. A
        // missing version reads as 0.
        schemaVersion = JsonSerializer.Deserialize<YearlyStatisticsHeader>(text, YearlyStatisticsJson.Header)?.SchemaVersion ?? 0;
        if (schemaVersion > YearlyStatistics.CurrentSchemaVersion)
        {
            log.LogInformation("The yearly statistics file {File} has schema version {Version}, newer than this build knows; collecting nothing for {Year}", name, schemaVersion, year);
            return new YearFile(YearFileState.ReadOnly, null);
        }
        // A missing or older version is treated like unparseable JSON, so Load moves the file
        // aside.
        if (schemaVersion < YearlyStatistics.CurrentSchemaVersion) throw new JsonException($"No valid schema version: {schemaVersion}");
        statistics = JsonSerializer.Deserialize<YearlyStatistics>(text, YearlyStatisticsJson.Statistics)
            ?? throw new JsonException("The file holds null");
        Convert(statistics, year);
        return new YearFile(YearFileState.Loaded, statistics);
    }

    /// <summary>
    /// Falls back to the year&apos;s previous version when the year&apos;s file is missing or was
    /// moved aside; <paramref name="withoutIt"/> is kept when there is no usable previous version.
    /// </summary>
    private YearFile LoadPreviousVersion(int year, YearFile withoutIt)
    {
        YearFile result;
        try
        {
            result = Read(year, GetPreviousVersionPath(year));
        }
        catch (JsonException exception)
        {
            // An unparseable previous version is only logged, not moved aside.
            log.LogWarning(exception, "The previous version of the yearly statistics of {Year} could not be parsed either", year);
            return withoutIt;
        }
        // With no previous-version file, the caller still learns whether the year was new or
        // replaced. A ReadOnly or Unreadable result for it is returned as is and also blocks
        // writes.
        if (result.State == YearFileState.New) return withoutIt;
        if (result.State == YearFileState.Loaded) log.LogWarning("Loaded the previous version of the yearly statistics of {Year}", year);
        return result;
    }

    private bool MoveCorruptAside(int year, string path, Exception reason)
    {
        try
        {
            var backupDirectory = fileSystem.Path.Combine(_directory, BackupDirectoryName);
            fileSystem.Directory.CreateDirectory(backupDirectory);
            // The UTC time in the invariant culture makes the names sort by time. Overwrite is on,
            // so two moves of a year within one second keep only the later file.
            var timestamp = timeProvider.GetUtcNow().ToString("yyyyMMdd'T'HHmmss'Z'", CultureInfo.InvariantCulture);
            var backupPath = fileSystem.Path.Combine(backupDirectory, $"{year}-{timestamp}.json");
            fileSystem.File.Move(path, backupPath, true);
            log.LogWarning(reason, "The yearly statistics of {Year} could not be parsed; moved them to {BackupFile}", year, fileSystem.Path.GetFileName(backupPath));
            return true;
        }
        catch (Exception exception)
        {
            log.LogWarning(exception, "Could not move the unreadable yearly statistics of {Year} aside; collecting nothing for it until they can be moved", year);
            return false;
        }
    }

    /// <summary>
    /// Makes a loaded file agree with the year it was loaded for and with the current schema
    /// version, then normalizes it.
    /// </summary>
    private void Convert(YearlyStatistics statistics, int year)
    {
        if (statistics.Year != year)
        {
            log.LogWarning("The yearly statistics file of {Year} says year {FileYear}; using {Year}", year, statistics.Year, year);
            // Correcting the year keeps the document's key equal to the file it came from, so the
            // next save goes back to the same path.
            statistics.Year = year;
        }
        statistics.SchemaVersion = YearlyStatistics.CurrentSchemaVersion;
        statistics.Normalize();
    }
}
