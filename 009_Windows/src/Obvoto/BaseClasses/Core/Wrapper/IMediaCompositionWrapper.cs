/*
 * Wraps a Windows media composition: clips are added from file paths, and frame thumbnails are
 * read at offsets from the start, scaled to a width and height with a frame precision, one at a
 * time or as a list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Media.Editing;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Obvoto.BaseClasses.Core.Wrapper;

public interface IMediaCompositionWrapper
{
    Task AddClipFromFileAsync(string filePath);
    Task<IRandomAccessStreamWithContentType> GetThumbnailAsync(TimeSpan timeFromStart, int scaledWidth, int scaledHeight, VideoFramePrecision framePrecision);
    Task<IReadOnlyList<IRandomAccessStreamWithContentType>> GetThumbnailsAsync(IEnumerable<TimeSpan> timesFromStart, int scaledWidth, int scaledHeight, VideoFramePrecision framePrecision);
}
