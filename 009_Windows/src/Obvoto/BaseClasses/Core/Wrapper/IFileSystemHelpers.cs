/*
 * Helpers beyond System.IO.Abstractions: they turn abstract file and directory info into Windows
 * storage objects, build a temp path for packaged use from an IPath, try a delete that reports a
 * bool, read free disk space, and fetch file thumbnails.
 */
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.FileProperties;

namespace Obvoto.BaseClasses.Core.Wrapper;

public interface IFileSystemHelpers
{
    Task<StorageFile> GetStorageFileAsync(System.IO.Abstractions.IFileInfo file);
    Task<StorageFolder> GetStorageFolderAsync(System.IO.Abstractions.IDirectoryInfo directory);
    string GetTempPathPackaged(System.IO.Abstractions.IPath path);
    bool TryDelete(System.IO.Abstractions.IFileSystemInfo fileSystemItem);
    DiskSpace GetDiskFreeSpace(string directory);
    Task<IStorageItemThumbnail> GetThumbnailAsync(System.IO.Abstractions.IFileInfo file, ThumbnailMode mode, uint requestedSize, ThumbnailOptions options);
}
