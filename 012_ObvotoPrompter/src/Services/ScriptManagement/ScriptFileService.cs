/*
 * Performs the raw script file work: reading and writing text, creating, copying, moving and
 * deleting files, probing whether a file can be read, reading timestamps, and building unique or
 * safe file names. All file access goes through the injected IFileSystemEx. Writes, creates,
 * copies and moves raise FileWriting with the destination path before any I/O. Deletes do not
 * raise it.
 */
using System.IO.Abstractions;
using System.Threading;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.Prompter.Datatypes;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.ScriptManagement;

/// <summary>
/// Lowest-level script file operations. Wraps <see cref="IFileSystemEx"/> so it
/// participates in unit tests via Testably.Abstractions. No business rules.
/// </summary>
internal sealed class ScriptFileService : IScriptFileService
{
    private readonly IFileSystemEx fileSystem;
    private readonly ILogger<ScriptFileService> logger;

    public ScriptFileService(IFileSystemEx fileSystem, ILogger<ScriptFileService> logger)
    {
        this.fileSystem = fileSystem;
        this.logger = logger;
    }

    /// <summary>
    /// Invoked synchronously before the disk is touched, so a subscriber that throws stops the
    /// operation.
    /// </summary>
    public event Action<string>? FileWriting;

    public async Task<string> ReadContentAsync(string path)
    {
        return await fileSystem.File.ReadAllTextAsync(path, CancellationToken.None);
    }

    public async Task WriteContentAsync(string path, string content)
    {
        FileWriting?.Invoke(path);
        await fileSystem.File.WriteAllTextAsync(path, content, CancellationToken.None);
    }

    public async Task CreateFileAsync(string path)
    {
        FileWriting?.Invoke(path);
        await fileSystem.File.WriteAllTextAsync(path, string.Empty, CancellationToken.None);
    }

    public async Task CopyFileAsync(string sourcePath, string targetPath)
    {
        FileWriting?.Invoke(targetPath);
        // The source is opened with read and write sharing, so a file another writer holds open
        // can still be copied. File.Create overwrites an existing target, and both streams close
        // when the method returns.
        await using var sourceStream = fileSystem.File.Open(sourcePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        await using var targetStream = fileSystem.File.Create(targetPath);
        await sourceStream.CopyToAsync(targetStream);
    }

    public void MoveFile(string oldPath, string newPath)
    {
        FileWriting?.Invoke(newPath);
        fileSystem.File.Move(oldPath, newPath);
    }

    public async Task DeleteFileAsync(string path)
    {
        // Deletes through the storage file returned by GetStorageFileAsync rather than through
        // File.Delete.
        var file = await fileSystem.FileInfo.New(path).GetStorageFileAsync(fileSystem.Helpers);
        await file.DeleteAsync().AsTask();
    }

    public bool FileExists(string path) => fileSystem.File.Exists(path);

    public bool DirectoryExists(string path) => fileSystem.Directory.Exists(path);

    public void EnsureDirectoryExists(string path) => fileSystem.Directory.CreateDirectory(path);

    public ScriptFileStatus ProbeReadStatus(string path)
    {
        try
        {
            // Opening and closing a read handle tests access without reading any content. Any
            // failure is turned into a status by ToScriptFileStatus instead of propagating.
            using var _ = fileSystem.File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return ScriptFileStatus.Ok;
        }
        catch (Exception ex)
        {
            return ex.ToScriptFileStatus();
        }
    }

    public IEnumerable<string> EnumerateFiles(string directory, string pattern)
    {
        return fileSystem.Directory.EnumerateFiles(directory, pattern);
    }

    public string MakeUniqueFilePath(string directory, string baseName, string extension)
    {
        return this.MakeUniqueFilePath(directory, baseName, extension, []);
    }

    /// <summary>
    /// Tries baseName+extension first, then "baseName (2)", "baseName (3)" and so on. It skips any
    /// name that exists on disk or equals a draft's CompletePath, ignoring case. Example: with
    /// D/Notes.md on disk and a draft at D/Notes (2).md, base Notes and extension .md give D/Notes
    /// (3).md. The extension is appended as given, so it needs its leading dot, and nothing is
    /// created or reserved.
    /// </summary>
    public string MakeUniqueFilePath(string directory, string baseName, string extension, IReadOnlyList<IScriptEntry> existingDrafts)
    {
        var candidate = fileSystem.Path.Combine(directory, baseName + extension);
        if (!fileSystem.File.Exists(candidate) && !HasDuplicateFileName(candidate, existingDrafts))
        {
            return candidate;
        }

        var found = false;
        var counter = 2;
        while (!found)
        {
            candidate = fileSystem.Path.Combine(directory, $"{baseName} ({counter}){extension}");
            found = !fileSystem.File.Exists(candidate) && !HasDuplicateFileName(candidate, existingDrafts);
            // Incremented after the check, so the loop returns the candidate that passed, not the
            // next number.
            counter++;
        }

        return candidate;
    }

    public IFileInfo MakeUniqueFile(string directory, string baseName, string extension)
    {
        return this.MakeUniqueFile(directory, baseName, extension, []);
    }

    public IFileInfo MakeUniqueFile(string directory, string baseName, string extension, IReadOnlyList<IScriptEntry> existingDrafts)
    {
        var fullPath = this.MakeUniqueFilePath(directory, baseName, extension, existingDrafts);
        return fileSystem.FileInfo.New(fullPath);
    }

    private static bool HasDuplicateFileName(string candidate, IEnumerable<IScriptEntry> existingDrafts)
    {
        return existingDrafts.Any(d => d.CompletePath.Equals(candidate, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// A missing file returns fallback without raising an exception. Read failures on an existing
    /// file are logged at debug level and also return fallback.
    /// </summary>
    public DateTimeOffset GetCreationTimeOrFallback(string path, DateTimeOffset fallback)
    {
        if (!fileSystem.File.Exists(path))
        {
            return fallback;
        }

        try
        {
            return fileSystem.FileInfo.New(path).CreationTimeUtc;
        }
        catch (Exception ex)
        {
            logger.LogDebug(ex, "Failed to read creation time for script file: {Path}", path);
            return fallback;
        }
    }

    public DateTimeOffset GetLastWriteTimeOrFallback(string path, DateTimeOffset fallback)
    {
        if (!fileSystem.File.Exists(path))
        {
            return fallback;
        }

        try
        {
            return fileSystem.FileInfo.New(path).LastWriteTimeUtc;
        }
        catch (Exception ex)
        {
            logger.LogDebug(ex, "Failed to read last write time for script file: {Path}", path);
            return fallback;
        }
    }

    /// <summary>
    /// Every character the file system rejects in a file name becomes '_'. Whitespace and then
    /// underscores are trimmed from both ends, and an empty result becomes "Untitled". Example:
    /// "//" becomes "__", trims to empty, and returns "Untitled".
    /// </summary>
    public string SanitizeFileName(string name)
    {
        var invalid = fileSystem.Path.GetInvalidFileNameChars();
        var sanitized = new string(name.Select(c => invalid.Contains(c) ? '_' : c).ToArray())
            .Trim()
            .Trim('_');

        return string.IsNullOrEmpty(sanitized) ? "Untitled" : sanitized;
    }
}
