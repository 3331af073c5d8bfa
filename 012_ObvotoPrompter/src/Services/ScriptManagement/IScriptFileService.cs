/*
 * Wraps the file system for script files. It reads and writes text, and creates, copies, moves and
 * deletes files. It also probes existence and read status, enumerates files, sanitizes names and
 * builds unique paths, and reads timestamps with a caller-supplied fallback. FileWriting carries
 * the full path of a file that is about to be written.
 */
using System.IO.Abstractions;

namespace Obvoto.Prompter.Services.ScriptManagement;

internal interface IScriptFileService
{
    /// <summary>
    /// Raised when a script file is about to be written to disk. Carries the
    /// written file's full path.
    /// </summary>
    event Action<string> FileWriting;

    Task<string> ReadContentAsync(string path);
    Task WriteContentAsync(string path, string content);
    Task CreateFileAsync(string path);
    Task CopyFileAsync(string sourcePath, string targetPath);
    /// <summary>
    /// MoveFile is synchronous, unlike the awaitable copy and delete calls around it.
    /// </summary>
    void MoveFile(string oldPath, string newPath);
    Task DeleteFileAsync(string path);
    bool FileExists(string path);
    bool DirectoryExists(string path);
    void EnsureDirectoryExists(string path);
    Datatypes.ScriptFileStatus ProbeReadStatus(string path);
    IEnumerable<string> EnumerateFiles(string directory, string pattern);
    string MakeUniqueFilePath(string directory, string baseName, string extension);
    string MakeUniqueFilePath(string directory, string baseName, string extension, IReadOnlyList<Datatypes.IScriptEntry> existingDrafts);
    /// <summary>
    /// These overloads return an IFileInfo from System.IO.Abstractions, while the
    /// MakeUniqueFilePath overloads above return a plain path string.
    /// </summary>
    IFileInfo MakeUniqueFile(string directory, string baseName, string extension);
    IFileInfo MakeUniqueFile(string directory, string baseName, string extension, IReadOnlyList<Datatypes.IScriptEntry> existingDrafts);
    string SanitizeFileName(string name);
    DateTimeOffset GetCreationTimeOrFallback(string path, DateTimeOffset fallback);
    DateTimeOffset GetLastWriteTimeOrFallback(string path, DateTimeOffset fallback);
}
