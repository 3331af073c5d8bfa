using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;

namespace Obvoto.Studio.ViewModels.AudioVideoInfo;

/// <summary>
/// The recording format of a session as the drawer and the recording flyout show it, and the
/// device's rate control mode, which can be changed here.
/// </summary>
internal sealed partial class RecordingInfoViewModel : ObservableObject
{
    private readonly IRecordingsModel _recordingsModel;
    private readonly AudioVideoInfoScopeContext _scopeContext;

    public RecordingInfoViewModel(IRecordingsModel recordingsModel, AudioVideoInfoScopeContext scopeContext)
    {
        _recordingsModel = recordingsModel;
        _scopeContext = scopeContext;
    }

    public IReadOnlyList<RecordingQualityMode> QualityModes { get; } = Enum.GetValues<RecordingQualityMode>();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Format), nameof(IsHDR), nameof(QualityPercentage), nameof(EstimatedBitrateValue), nameof(SelectedQualityMode))]
    public partial RecordingInfoModel? CurrentRecordingFormat { get; set; }

    public VideoFormat Format => CurrentRecordingFormat?.VideoFormat ?? default;

    public bool IsHDR => CurrentRecordingFormat?.IsHDR ?? false;

    public uint QualityPercentage => CurrentRecordingFormat?.QualityPercentage ?? 0;

    public decimal EstimatedBitrateValue => CurrentRecordingFormat?.EstimatedBitrateValue ?? 0;

    /// <summary>
    /// The stored rate control mode of the session's device; setting it stores the new mode,
    /// and the recordings model's change event brings the new recording format.
    /// </summary>
    public RecordingQualityMode SelectedQualityMode
    {
        get => CurrentRecordingFormat?.QualityMode ?? _recordingsModel.GetRecordingQualityMode(DeviceId);
        set
        {
            if (value != SelectedQualityMode)
            {
                _recordingsModel.SetRecordingQualityMode(value, DeviceId);
                OnPropertyChanged();
            }
        }
    }

    private string DeviceId => _scopeContext.VideoDevice?.Id ?? string.Empty;
}
