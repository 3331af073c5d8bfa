/*
 * Pairs a Windows storage item thumbnail with its thumbnail type.
 */
using Windows.Storage.FileProperties;

namespace Obvoto.BaseClasses.Core.Wrapper
{
    public interface IStorageItemThumbnail
    {
        StorageItemThumbnail Thumbnail { get; }
        ThumbnailType Type { get; }
    }
}
