using System;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Studio.Common;
using Obvoto.Studio.Common.AudioVideo;
using Obvoto.Studio.Common.Device;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;
using Microsoft.UI.Xaml.Automation.Peers;

namespace Obvoto.Studio.ViewModels.AudioVideoInfo;

/// <summary>
/// Audio/video info view model. This contains all the view models for any info displays within AV settings.
/// This includes signal info, video preview info, and recording info.
/// </summary>
internal class AudioVideoInfoViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Video preview info.
    /// </summary>
    public VideoPreviewInfoViewModel VideoPreviewInfo { get; } = new();
    
    /// <summary>
    /// Input signal info.
    /// </summary>
    public InputSignalInfoViewModel InputSignalInfo { get; } = new();
    
    /// <summary>
    /// Output signal info.
    /// </summary>
    public OutputSignalInfoViewModel OutputSignalInfo { get; } = new();

    /// <summary>
    /// Creates a new instance of the AudioVideoInfoViewModel.
    /// </summary>
    /// <param name="model">AV model to bind with.</param>
    /// <param name="recordingsModel">Recordings model.</param>
    /// <param name="scopeContext">Scope context for surfacing recording scope insights.</param>
    public AudioVideoInfoViewModel(IAudioVideoInfoModel model, IRecordingsModel recordingsModel, AudioVideoInfoScopeContext scopeContext)
    {
        Model = model;
        RecordingInfo = new RecordingInfoViewModel(recordingsModel, scopeContext);
        
        // Subscribe only after RecordingInfo is built, because OnInfoChanged writes to it and
        // would hit null if the model raised InfoChanged earlier.
        Model.InfoChanged += OnInfoChanged;
        VideoPreviewInfo.PropertyChanged += OnSourceFormatPropertyChanged;
    }

    /// <summary>
    /// AV info model.
    /// </summary>
    public IAudioVideoInfoModel Model { get; }
    
    /// <summary>
    /// Recording info.
    /// </summary>
    public RecordingInfoViewModel RecordingInfo { get; }

    #region IDisposable

    /// <summary>
    /// Dispose of this instance.
    /// </summary>
    public void Dispose()
    {
        // Unhook both handlers before disposing the model so a late event cannot reach this
        // instance while the model is being torn down.
        Model.InfoChanged -= OnInfoChanged;
        VideoPreviewInfo.PropertyChanged -= OnSourceFormatPropertyChanged;
        (Model as IDisposable)?.Dispose();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Called when AV info has changed in the model.
    /// </summary>
    private void OnInfoChanged(object sender, EventArgs e)
    {
        InputSignalInfo.Update(Model.InputSignalStatus);
        // The output display takes the input status as well, so it is refreshed from both on every
        // change.
        OutputSignalInfo.Update(Model.InputSignalStatus, Model.OutputSignalStatus);
        VideoPreviewInfo.AvailableFormats = Model.AvailableVideoPreviewFormats;
        // This assignment can raise PropertyChanged on VideoPreviewInfo, so the handler is detached
        // around it and the model's reported format is not passed back through
        // OverrideVideoPreviewFormat.
        VideoPreviewInfo.PropertyChanged -= OnSourceFormatPropertyChanged;
        VideoPreviewInfo.CurrentFormat = Model.VideoPreviewInfo;
        VideoPreviewInfo.PropertyChanged += OnSourceFormatPropertyChanged;
        RecordingInfo.CurrentRecordingFormat = Model.RecordingInfo;
    }

    /// <summary>
    /// Called when user selects a different source video format in the view model.
    /// </summary>
    private void OnSourceFormatPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // A change to either property sends both the format and the force flag together. A null
        // format is never sent, so clearing the selection leaves the device unchanged.
        if ((e.PropertyName == nameof(VideoPreviewInfo.CurrentFormat) || e.PropertyName == nameof(VideoPreviewInfo.ForceCurrentFormatForRecording))
            && VideoPreviewInfo.CurrentFormat != null)
        {
            Model.OverrideVideoPreviewFormat(VideoPreviewInfo.CurrentFormat, VideoPreviewInfo.ForceCurrentFormatForRecording);
        }
    }

    #endregion
}
