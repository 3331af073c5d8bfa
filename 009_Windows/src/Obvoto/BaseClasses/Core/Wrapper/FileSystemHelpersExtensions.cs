using System.IO.Abstractions;
using System.Threading.Tasks;
using Windows.Storage;

namespace Obvoto.BaseClasses.Core.Wrapper;

public static class FileSystemHelpersExtensions
{
    /// <summary>The WinRT storage file of an abstract file entry, through <paramref name="helpers"/>.</summary>
    public static Task<StorageFile> GetStorageFileAsync(this IFileInfo file, IFileSystemHelpers helpers) => helpers.GetStorageFileAsync(file);

    /// <summary>The WinRT storage folder of an abstract directory entry, through <paramref name="helpers"/>.</summary>
    public static Task<StorageFolder> GetStorageFolderAsync(this IDirectoryInfo directory, IFileSystemHelpers helpers) => helpers.GetStorageFolderAsync(directory);
}
