using System.IO.Abstractions;
using System.Text.Json;

namespace Obvoto.BaseClasses.Core.Marketplace;

/// <summary>
/// The downloads the application made, kept in the cache folder. Downloads that run at the same
/// time share a generation, so their progress adds up; a download started after all others
/// finished opens a new generation.
/// </summary>
public class DownloaderHistory
{
    private const string FileName = "downloads.json";

    private readonly IFileSystem _fileSystem;
    private readonly string _filePath;
    private readonly object _lock = new();
    private readonly List<DownloadInfoEntry> _entries;
    private int _generation;

    public DownloaderHistory(IFileSystem fileSystem, string folderPath)
    {
        _fileSystem = fileSystem;
        _filePath = fileSystem.Path.Combine(folderPath, FileName);
        _entries = Load();
        _generation = _entries.Count == 0 ? 0 : _entries.Max(entry => entry.Generation);
    }

    /// <summary>The generation of the downloads that run now (or ran last).</summary>
    public int Generation()
    {
        lock (_lock)
        {
            return _generation;
        }
    }

    public DownloadInfoEntry? GetEntry(string id)
    {
        lock (_lock)
        {
            return _entries.FirstOrDefault(entry => entry.ID == id);
        }
    }

    public List<DownloadInfoEntry> GetAllEntries()
    {
        lock (_lock)
        {
            return _entries.ToList();
        }
    }

    /// <summary>Adds <paramref name="entry"/>, or replaces the entry with its id; <paramref name="save"/> writes the history to its file.</summary>
    public void UpdateEntry(DownloadInfoEntry entry, bool save)
    {
        lock (_lock)
        {
            int index = _entries.FindIndex(existing => existing.ID == entry.ID);
            if (index < 0 || !ReferenceEquals(_entries[index], entry))
            {
                if (_entries.Where(existing => existing.ID != entry.ID).All(existing => existing.HasFinished()))
                {
                    _generation++;
                }

                entry.Generation = _generation;
                if (index < 0)
                {
                    _entries.Add(entry);
                }
                else
                {
                    _entries[index] = entry;
                }
            }

            if (save)
            {
                Save();
            }
        }
    }

    /// <summary>Sets the status of the entry with <paramref name="id"/>; <paramref name="save"/> writes the history to its file.</summary>
    public void SetStatus(string id, DownloadStatus status, bool save)
    {
        lock (_lock)
        {
            var entry = _entries.FirstOrDefault(existing => existing.ID == id);
            if (entry != null)
            {
                entry.Status = status;
                if (save)
                {
                    Save();
                }
            }
        }
    }

    public void RemoveEntry(string id)
    {
        lock (_lock)
        {
            if (_entries.RemoveAll(entry => entry.ID == id) > 0)
            {
                Save();
            }
        }
    }

    private List<DownloadInfoEntry> Load()
    {
        try
        {
            return _fileSystem.File.Exists(_filePath)
                ? JsonSerializer.Deserialize(_fileSystem.File.ReadAllText(_filePath), MarketplaceCacheSourceGenerationContext.Default.ListDownloadInfoEntry) ?? []
                : [];
        }
        catch (Exception e) when (e is JsonException or IOException)
        {
            return [];
        }
    }

    private void Save()
    {
        _fileSystem.Directory.CreateDirectory(_fileSystem.Path.GetDirectoryName(_filePath)!);
        _fileSystem.File.WriteAllText(_filePath, JsonSerializer.Serialize(_entries, MarketplaceCacheSourceGenerationContext.Default.ListDownloadInfoEntry));
    }
}
