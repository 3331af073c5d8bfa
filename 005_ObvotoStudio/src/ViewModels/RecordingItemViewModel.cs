/*
 * Wraps a RecordingItemModel for binding. Path, name, type and creation time are passed straight
 * through from the model, and the model's thumbnail object is reduced to just its image stream.
 */
using System;
using System.Threading.Tasks;
using Windows.Devices.PointOfService;
using Windows.Storage.Streams;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.VideoDevice;

namespace Obvoto.Studio.ViewModels;

public class RecordingItemViewModel : ObservableObject
{
    public RecordingItemViewModel(RecordingItemModel model)
    {
        Model = model;
    }

    public RecordingItemModel Model { get; }

    public string FilePath => Model.FilePath;

    public string FileName => Model.FileName;

    public RecordingType RecordingType => Model.RecordingType;

    public DateTime CreationTimeUtc => Model.CreationTimeUtc;

    public async Task<IRandomAccessStreamWithContentType?> GetThumbnailAsync(SizeUInt32 requestedSize)
    {
        IThumbnail? thumbnail = await Model.GetThumbnailAsync(requestedSize);
        // Returns null when the model yields no thumbnail, so callers must handle a missing image
        // rather than an empty stream.
        return thumbnail?.ImageStream;
    }
}
