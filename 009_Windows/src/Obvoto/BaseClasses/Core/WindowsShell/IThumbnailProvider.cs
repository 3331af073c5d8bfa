/*
 * Produces a scaled PNG in memory from an image URI, and a file thumbnail for a given mode and
 * size.
 */
using System.IO;
using System.Threading.Tasks;
using Windows.Storage.FileProperties;

namespace Obvoto.BaseClasses.Core.WindowsShell
{
    public interface IThumbnailProvider
    {
        Task<MemoryStream> GetScaledPngFromUriAsync(System.Uri imageUri, uint width, uint height);
        Task<IThumbnail> GetThumbnailAsync(string filePath, ThumbnailMode mode, Windows.Devices.PointOfService.SizeUInt32 requestedSize);
    }
}
