using System.IO.Abstractions;
using System.Threading.Tasks;
using Windows.Storage;

namespace Obvoto.BaseClasses.Core.Wrapper;

public static class FileSystemHelpersExtensions
{
    /// <summary>The WinRT storage file of an abstract file entry, through <paramref name="helpers"/>.</summary>
    public static Task<StorageFile> GetStorageFileAsync(this IFileInfo file, IFileSystemHelpers helpers) => helpers.GetStorageFileAsync(file);
}
