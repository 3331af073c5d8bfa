/*
 * A thumbnail's type together with its image stream, which carries a content type.
 */
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;

namespace Obvoto.BaseClasses.Core.WindowsShell
{
    public interface IThumbnail
    {
        ThumbnailType Type { get; }
        IRandomAccessStreamWithContentType ImageStream { get; }
    }
}
