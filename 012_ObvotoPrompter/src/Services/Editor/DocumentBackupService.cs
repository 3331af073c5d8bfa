/*
 * Mirrors editor document backups as one JSON file per document GUID, inside an EditorBackups
 * folder under the app data directory, alongside an in-memory dictionary exposed as Backups.
 * InitializeAsync loads existing files into that dictionary. CreateBackupAsync writes through a
 * temp file and records the backup only after the write and move succeed. Delete and
 * RemoveOrphansAsync remove entries from both disk and memory. Errors when reading, writing or
 * deleting a backup file are logged as warnings rather than thrown.
 */
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Models.Scripts;
using Microsoft.Extensions.Logging;
using System.IO.Abstractions;
using System.Text.Json;

namespace Obvoto.Prompter.Services.Editor;

/// <summary>
/// A json backup of editor documents to disk, for recovering unsaved changes.
/// </summary>
/// <param name="appConfig">Provides the app data directory.</param>
/// <param name="fileSystem">File access for the backup files.</param>
/// <param name="logger">Logs backup read errors.</param>
internal sealed class DocumentBackupService(
    IApplicationConfiguration appConfig,
    IFileSystem fileSystem,
    ILogger<DocumentBackupService> logger
) : IDocumentBackupService
{
    private const string _backupDirectoryName = "EditorBackups";
    private const string _backupExtension = ".json";

    private readonly IFileSystem _fileSystem = fileSystem;
    private readonly ILogger<DocumentBackupService> _logger = logger;
    private readonly string _backupDirectory = fileSystem.Path.Combine(
        appConfig.AppDataDirectory,
        _backupDirectoryName
    );
    /// <inheritdoc />
    public IReadOnlyDictionary<Guid, DocumentBackup> Backups => _documents.AsReadOnly();

    /// <summary>
    /// These options are only used when InitializeAsync deserializes backup files.
    /// </summary>
    private readonly JsonSerializerOptions _options = new()
    {
        TypeInfoResolver = DocumentBackupDeserializerContext.Default,
    };
    /// <summary>
    /// This is keyed by document GUID. Backups is a read-only view over this same dictionary, not a
    /// copy, so it reflects later changes.
    /// </summary>
    private readonly Dictionary<Guid, DocumentBackup> _documents = [];

    /// <inheritdoc />
    public Task InitializeAsync()
    {
        // With no backup folder there is nothing to load, and the dictionary stays empty.
        if (!_fileSystem.Directory.Exists(_backupDirectory))
        {
            return Task.CompletedTask;
        }

        // Enumerating and parsing the files happens on the thread pool, and the dictionary is
        // filled from inside that task.
        return Task.Run(async () =>
        {
            foreach (
                var file in _fileSystem.Directory.EnumerateFiles(
                    _backupDirectory,
                    $"*{_backupExtension}"
                )
            )
            {
                try
                {
                    var json = await _fileSystem.File.ReadAllTextAsync(file).ConfigureAwait(false);
                    var backup = JsonSerializer.Deserialize<DocumentBackup>(json, _options);
                    // Files that parse to null or carry an empty GUID are skipped without a log. A
                    // second file with the same GUID makes Add throw, and the catch below logs
                    // that file as unreadable.
                    if (backup is not null && backup.Guid != Guid.Empty)
                    {
                        _documents.Add(backup.Guid, backup);
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "Skipping unreadable editor backup: {Path}", file);
                }
            }
        });
    }

    /// <summary>
    /// Creates a backup of the document and writes it to disk.
    /// </summary>
    public async Task CreateBackupAsync(IScriptDocument document)
    {
        // The folder is created on the first write, because InitializeAsync never creates it.
        if (!_fileSystem.Directory.Exists(_backupDirectory))
        {
            _fileSystem.Directory.CreateDirectory(_backupDirectory);
        }

        await WriteAsync(DocumentBackup.Create(document));
    }

    /// <summary>
    /// Writes the backup to disk atomically: a temp file is written first and then
    /// moved over the destination.
    /// </summary>
    private async Task WriteAsync(DocumentBackup backup)
    {
        try
        {
            var filename = BackupPath(backup.Guid);
            // The new JSON goes into a sibling .tmp file first, so the existing backup file is
            // only replaced by the Move once the full text has been written.
            var tempPath = $"{filename}.tmp";
            var json = JsonSerializer.Serialize(backup);
            await _fileSystem.File.WriteAllTextAsync(tempPath, json);
            _fileSystem.File.Move(tempPath, filename, overwrite: true);

            // Memory is updated only after the write and the move succeed, so a failed write
            // leaves Backups holding the previous backup, if there was one.
            _documents[backup.Guid] = backup;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to write editor backup for {Guid}", backup.Guid);
        }
    }

    /// <summary>
    /// Deletes the backup for the given document from memory and disk.
    /// </summary>
    public void Delete(Guid guid)
    {
        // The entry is removed from memory first, so it is gone even if deleting the file below
        // fails.
        _documents.Remove(guid);

        try
        {
            var path = BackupPath(guid);
            if (_fileSystem.File.Exists(path))
            {
                _fileSystem.File.Delete(path);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to delete editor backup for {Guid}", guid);
        }
    }

    /// <summary>
    /// Deletes disk backups and in memory backups whose guid isn't in the
    /// <paramref name="knownGuids"/> set.
    /// </summary>
    public async Task RemoveOrphansAsync(IReadOnlySet<Guid> knownGuids)
    {
        var orphans = new List<Guid>();
        // Orphans are gathered into a separate list because the dictionary cannot be modified
        // while its keys are being enumerated.
        foreach (var guid in _documents.Keys)
        {
            if (!knownGuids.Contains(guid))
            {
                orphans.Add(guid);
            }
        }

        if (orphans.Count == 0)
        {
            return;
        }

        var deleted = new List<Guid>();
        await Task.Run(() =>
        {
            foreach (var guid in orphans)
            {
                try
                {
                    var path = BackupPath(guid);
                    if (_fileSystem.File.Exists(path))
                    {
                        _fileSystem.File.Delete(path);
                    }

                    // A GUID is recorded only when its file was deleted or was already absent. A
                    // backup whose file could not be deleted stays in memory after the loop below.
                    deleted.Add(guid);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(
                        ex,
                        "Failed to delete orphan editor backup for {Guid}",
                        guid
                    );
                }
            }
        });

        foreach (var guid in deleted)
        {
            _documents.Remove(guid);
        }
    }

    /// <summary>
    /// The file name is the GUID's default string form followed by .json, placed directly inside
    /// the backup folder.
    /// </summary>
    private string BackupPath(Guid guid) =>
        _fileSystem.Path.Combine(
            _backupDirectory,
            $"{guid}{_backupExtension}"
        );
}
