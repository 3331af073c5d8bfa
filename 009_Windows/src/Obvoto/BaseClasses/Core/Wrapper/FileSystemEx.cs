using System;
using System.IO;
using System.IO.Abstractions;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.FileProperties;
using IStorageItemThumbnail = Obvoto.BaseClasses.Core.Wrapper.IStorageItemThumbnail;

namespace Obvoto.BaseClasses.Core.Wrapper;

/// <summary>The real file system with the WinRT helpers of <see cref="IFileSystemHelpers"/>.</summary>
public sealed class FileSystemEx : FileSystem, IFileSystemEx
{
    public FileSystemEx()
    {
        Helpers = new FileSystemHelpers();
    }

    public IFileSystemHelpers Helpers { get; }
}

/// <summary>
/// Bridges System.IO.Abstractions entries to WinRT storage items, and small file helpers.
/// </summary>
public sealed class FileSystemHelpers : IFileSystemHelpers
{
    public async Task<StorageFile> GetStorageFileAsync(IFileInfo file)
    {
        ArgumentNullException.ThrowIfNull(file);
        // The path comes from FullName, so a relative path is resolved against the current
        // directory first.
        return await StorageFile.GetFileFromPathAsync(file.FullName);
    }

    public async Task<StorageFolder> GetStorageFolderAsync(IDirectoryInfo directory)
    {
        ArgumentNullException.ThrowIfNull(directory);
        return await StorageFolder.GetFolderFromPathAsync(directory.FullName);
    }

    /// <summary>
    /// The temp folder as seen from outside the package: a packaged app's %TEMP% is redirected to
    /// its LocalCache, which other processes (e.g. an installer) cannot see under the old name.
    /// </summary>
    public string GetTempPathPackaged(IPath path)
    {
        ArgumentNullException.ThrowIfNull(path);
        if (Helper.Package.HasPackageIdentity())
        {
            // ApplicationData can still throw with package identity. The ordinary temp path is
            // then returned.
            try
            {
                // The result ends with a separator, like Path.GetTempPath: the LocalCache path,
                // then Local, Temp and a separator.
                return Path.Combine(ApplicationData.Current.LocalCacheFolder.Path, "Local", "Temp") + Path.DirectorySeparatorChar;
            }
            catch (Exception e) when (e is InvalidOperationException or System.Runtime.InteropServices.COMException)
            {
            }
        }

        return path.GetTempPath();
    }

    public bool TryDelete(IFileSystemInfo fileSystemItem)
    {
        // Only IO, access and security errors give false; any other exception reaches the caller.
        try
        {
            if (fileSystemItem is IDirectoryInfo directory)
            {
                // Recursive, because deleting a directory that still has entries would fail.
                directory.Delete(recursive: true);
            }
            else
            {
                fileSystemItem.Delete();
            }

            return true;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or System.Security.SecurityException)
        {
            return false;
        }
    }

    public DiskSpace GetDiskFreeSpace(string directory)
    {
        // DriveInfo gets the root of the full path, e.g. C:\ for C:\data\x. The raw directory is
        // used only when no root is found.
        var root = Path.GetPathRoot(Path.GetFullPath(directory));
        var drive = new DriveInfo(string.IsNullOrEmpty(root) ? directory : root);
        // Math.Max keeps a negative size from wrapping around in the ulong cast.
        return new DiskSpace((ulong)Math.Max(0, drive.TotalSize), (ulong)Math.Max(0, drive.AvailableFreeSpace));
    }

    public async Task<IStorageItemThumbnail> GetThumbnailAsync(IFileInfo file, ThumbnailMode mode, uint requestedSize, ThumbnailOptions options)
    {
        var storageFile = await GetStorageFileAsync(file).ConfigureAwait(false);
        return new StorageItemThumbnailWrapper(await storageFile.GetThumbnailAsync(mode, requestedSize, options));
    }

    private sealed record StorageItemThumbnailWrapper(StorageItemThumbnail Thumbnail) : IStorageItemThumbnail
    {
        public ThumbnailType Type => Thumbnail.Type;
    }
}
