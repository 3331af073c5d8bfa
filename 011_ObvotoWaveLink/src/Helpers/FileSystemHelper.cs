namespace Obvoto.WaveLink.Helpers;

using Microsoft.Extensions.Logging;
using System.IO.Abstractions;

internal static class FileSystemHelper
{
    /// <summary>
    /// Checks if a file or directory exists at the specified path.
    /// </summary>
    /// <param name="path">The absolute path to check</param>
    /// <param name="fileSystem">The IFileSystem wrapper to use for file system operations</param>
    /// <param name="log">Optional logger for logging exceptions</param>
    /// <returns>True if the file or directory exists, false otherwise</returns>
    public static bool FileOrDirectoryExists(string path, IFileSystem fileSystem, ILogger? log = null)
    {
        // Every failure is reported as false, so callers cannot tell a missing path from an
        // unreadable or invalid one.
        try
        {
            // Check if it's a file
            if (fileSystem.FileInfo.New(path).Exists)
            {
                log?.LogDebug("Path exists as file: {path}", path);
                return true;
            }

            // Check if it's a directory
            if (fileSystem.DirectoryInfo.New(path).Exists)
            {
                log?.LogDebug("Path exists as directory: {path}", path);
                return true;
            }

            log?.LogDebug("File or directory does not exist: {path}", path);
            return false;
        }
        catch (ArgumentException ex)
        {
            // Log and handle invalid path format gracefully
            log?.LogError(ex, "Invalid path argument: {path}", path);
            return false;
        }
        catch (IOException ex)
        {
            // Log and handle IO-related errors gracefully
            log?.LogError(ex, "IO error checking if file or directory exists: {path}", path);
            return false;
        }
        catch (Exception ex)
        {
            // Log and handle unexpected errors gracefully
            log?.LogError(ex, "Unexpected error checking if file or directory exists: {path}", path);
            return false;
        }
    }

    /// <summary>
    /// Attempts to delete a file or directory at the specified path.
    /// </summary>
    /// <param name="path">The absolute path to the file or directory to delete</param>
    /// <param name="fileSystem">The IFileSystem wrapper to use for file system operations</param>
    /// <param name="log">Optional logger for logging exceptions</param>
    /// <returns>True if the deletion was successful, false otherwise</returns>
    public static bool TryDeleteFileOrDirectory(string path, IFileSystem fileSystem, ILogger? log = null)
    {
        try
        {
            // Try to delete as file first
            var fileInfo = fileSystem.FileInfo.New(path);
            if (fileInfo.Exists)
            {
                // A file is deleted before any directory check, so a path is treated as a
                // directory only when no file exists there.
                fileInfo.Delete();
                log?.LogInformation("Deleted file: {path}", path);
                return true;
            }

            // Try to delete as directory
            var directoryInfo = fileSystem.DirectoryInfo.New(path);
            if (directoryInfo.Exists)
            {
                // Recursive delete: the directory's files and subdirectories are removed too, not
                // only an empty directory.
                directoryInfo.Delete(true);
                log?.LogInformation("Deleted directory: {path}", path);
                return true;
            }

            log?.LogWarning("Cannot delete, file or directory does not exist: {path}", path);
            return false;
        }
        catch (IOException ex)
        {
            // The file might be in use or have permission restrictions
            log?.LogError(ex, "IO error deleting file or directory: {path}", path);
            return false;
        }
        catch (UnauthorizedAccessException ex)
        {
            log?.LogError(ex, "Access denied when deleting file or directory: {path}", path);
            return false;
        }
        catch (Exception ex)
        {
            log?.LogError(ex, "Unexpected error deleting file or directory: {path}", path);
            return false;
        }
    }

    /// <summary>
    /// Attempts to move a file or directory from sourcePath to destinationPath.
    /// </summary>
    /// <param name="sourcePath">The absolute path to the file or directory to move</param>
    /// <param name="destinationPath">The absolute path to the destination</param>
    /// <param name="fileSystem">The IFileSystem wrapper to use for file system operations</param>
    /// <param name="log">Optional logger for logging exceptions</param>
    /// <returns>True if the move was successful, false otherwise</returns>
    public static bool TryMoveFileOrDirectory(string sourcePath, string destinationPath, IFileSystem fileSystem, ILogger? log = null)
    {
        try
        {
            // Try to move as file first
            var sourceFile = fileSystem.FileInfo.New(sourcePath);
            if (sourceFile.Exists)
            {
                // MoveTo without overwrite, so an existing destination file raises IOException and
                // the method returns false.
                sourceFile.MoveTo(destinationPath);
                log?.LogInformation("Moved file from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
                return true;
            }

            // Try to move as directory
            var sourceDir = fileSystem.DirectoryInfo.New(sourcePath);
            if (sourceDir.Exists)
            {
                // Fails with IOException if the destination already exists or lies on another
                // volume; the method then returns false.
                sourceDir.MoveTo(destinationPath);
                log?.LogInformation("Moved directory from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
                return true;
            }

            log?.LogWarning("Cannot move, source file or directory does not exist: {sourcePath}", sourcePath);
            return false;
        }
        catch (IOException ex)
        {
            log?.LogError(ex, "IO error moving file or directory from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
            return false;
        }
        catch (UnauthorizedAccessException ex)
        {
            log?.LogError(ex, "Access denied when moving file or directory from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
            return false;
        }
        catch (Exception ex)
        {
            log?.LogError(ex, "Unexpected error moving file or directory from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
            return false;
        }
    }

    /// <summary>
    /// Attempts to copy a file or directory from sourcePath to destinationPath.
    /// </summary>
    /// <param name="sourcePath">The absolute path to the file or directory to copy</param>
    /// <param name="destinationPath">The absolute path to the destination</param>
    /// <param name="fileSystem">The IFileSystem wrapper to use for file system operations</param>
    /// <param name="log">Optional logger for logging exceptions</param>
    /// <returns>True if the copy was successful, false otherwise</returns>
    public static bool TryCopyFileOrDirectory(string sourcePath, string destinationPath, IFileSystem fileSystem, ILogger? log = null)
    {
        try
        {
            // Try to copy as file first
            var sourceFile = fileSystem.FileInfo.New(sourcePath);
            if (sourceFile.Exists)
            {
                // No overwrite, so an existing destination file makes the copy fail and return
                // false.
                sourceFile.CopyTo(destinationPath);
                log?.LogInformation("Copied file from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
                return true;
            }

            // Try to copy as directory
            var sourceDir = fileSystem.DirectoryInfo.New(sourcePath);
            if (sourceDir.Exists)
            {
                // Recursively copy directory contents
                CopyDirectoryRecursive(sourceDir, destinationPath, fileSystem);
                log?.LogInformation("Copied directory from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
                return true;
            }

            log?.LogWarning("Cannot copy, source file or directory does not exist: {sourcePath}", sourcePath);
            return false;
        }
        catch (IOException ex)
        {
            log?.LogError(ex, "IO error copying file or directory from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
            return false;
        }
        catch (UnauthorizedAccessException ex)
        {
            log?.LogError(ex, "Access denied when copying file or directory from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
            return false;
        }
        catch (Exception ex)
        {
            log?.LogError(ex, "Unexpected error copying file or directory from {sourcePath} to {destinationPath}", sourcePath, destinationPath);
            return false;
        }
    }

    /// <summary>
    /// Recursively copies a directory and all its contents to a destination path.
    /// </summary>
    private static void CopyDirectoryRecursive(IDirectoryInfo sourceDir, string destinationPath, IFileSystem fileSystem)
    {
        // Create destination directory
        fileSystem.Directory.CreateDirectory(destinationPath);

        // Copy all files
        foreach (var file in sourceDir.GetFiles())
        {
            var destFilePath = fileSystem.Path.Combine(destinationPath, file.Name);
            // Copies without overwrite, so merging into a destination that already holds a
            // same-named file throws and aborts the copy.
            file.CopyTo(destFilePath);
        }

        // Recursively copy all subdirectories
        foreach (var subDir in sourceDir.GetDirectories())
        {
            var destSubDirPath = fileSystem.Path.Combine(destinationPath, subDir.Name);
            // Each level's path is built from the parent, so "dest" plus "a/b" becomes "dest/a/b".
            CopyDirectoryRecursive(subDir, destSubDirPath, fileSystem);
        }
    }
}
