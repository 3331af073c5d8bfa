using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models.AudioVideoInfo;

namespace Obvoto.Studio.ViewModels.AudioVideoInfo;

/// <summary>
/// The preview formats of a session for the format picker: the offered formats, the current one
/// (which the user can change) and whether recording must use it as is.
/// </summary>
internal sealed partial class VideoPreviewInfoViewModel : ObservableObject
{
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(MaxAvailableFormat))]
    public partial IReadOnlyList<VideoPreviewInfoModel> AvailableFormats { get; set; } = [];

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Format))]
    public partial VideoPreviewInfoModel? CurrentFormat { get; set; }

    [ObservableProperty]
    public partial bool ForceCurrentFormatForRecording { get; set; }

    /// <summary>
    /// Size and frame rate of the current format, or the default when there is none.
    /// </summary>
    public VideoFormat Format => CurrentFormat?.Format ?? default;

    /// <summary>
    /// The largest and fastest offered format.
    /// </summary>
    public VideoFormat MaxAvailableFormat => AvailableFormats
        .Select(f => f.Format)
        .OrderByDescending(f => f.Height)
        .ThenByDescending(f => f.Framerate.ToDecimal())
        .FirstOrDefault();
}
