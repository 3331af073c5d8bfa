using System;
using System.ComponentModel;

using CommunityToolkit.Mvvm.ComponentModel;

using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;

namespace Obvoto.Studio.ViewModels.AudioVideoInfo;

/// <summary>
/// Represents the View Model for the audio video drawer.
/// </summary>
internal class AudioVideoInfoViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AudioVideoInfoViewModel" /> class.
    /// </summary>
    /// <param name="model">Model containing the current status of the application.</param>
    /// <param name="recordingsModel">Recordings model containing the current status of recordings.</param>
    /// <param name="scopeContext">The context of the UI (prompter or studio, and direction).</param>
    public AudioVideoInfoViewModel(IAudioVideoInfoModel model, IRecordingsModel recordingsModel, AudioVideoInfoScopeContext scopeContext)
    {
        Model = model;

        RecordingInfo = new RecordingInfoViewModel(recordingsModel, scopeContext);

        // Nothing is read from the model here. The child view models keep their defaults until the
        // first InfoChanged.
        model.InfoChanged += OnInfoChanged;
        VideoPreviewInfo.PropertyChanged += OnSourceFormatPropertyChanged;
    }

    /// <summary>
    /// Gets the model containing the current status of the app.
    /// </summary>
    public IAudioVideoInfoModel Model { get; }

    /// <summary>
    /// Gets the Video source info.
    /// </summary>
    public VideoPreviewInfoViewModel VideoPreviewInfo { get; } = new();

    /// <summary>
    /// Gets the Input Signal info.
    /// </summary>
    public InputSignalInfoViewModel InputSignalInfo { get; } = new();

    /// <summary>
    /// Gets the Output Signal info.
    /// </summary>
    public OutputSignalInfoViewModel OutputSignalInfo { get; } = new();

    /// <summary>
    /// Gets the Recording info.
    /// </summary>
    public RecordingInfoViewModel RecordingInfo { get; }

    /// <inheritdoc />
    public void Dispose()
    {
        // Handlers are removed before the model is disposed, so no event can reach a disposed
        // model.
        Model.InfoChanged -= OnInfoChanged;
        VideoPreviewInfo.PropertyChanged -= OnSourceFormatPropertyChanged;

        // This view model owns the model and disposes it only when it is IDisposable.
        // RecordingInfo and the recordings model are left undisposed here.
        if (Model is IDisposable disposableModel)
        {
            disposableModel.Dispose();
        }
    }

    /// <summary>
    /// Event called when the audio video info of the model is changed.
    /// </summary>
    /// <param name="sender">Unused.</param>
    /// <param name="e">Unused.</param>
    private void OnInfoChanged(object? sender, EventArgs e)
    {
        InputSignalInfo.Update(Model.InputSignalStatus);
        OutputSignalInfo.Update(Model.InputSignalStatus, Model.OutputSignalStatus);
        VideoPreviewInfo.AvailableFormats = Model.AvailableVideoPreviewFormats;
        // AvailableFormats is assigned first, so any change notification from CurrentFormat fires
        // with the list already matching the model. The handler is detached around it, so the
        // model's own format is not passed back to it as an override.
        VideoPreviewInfo.PropertyChanged -= OnSourceFormatPropertyChanged;
        VideoPreviewInfo.CurrentFormat = Model.VideoPreviewInfo;
        VideoPreviewInfo.PropertyChanged += OnSourceFormatPropertyChanged;
        RecordingInfo.CurrentRecordingFormat = Model.RecordingInfo;
    }

    /// <summary>
    /// Event called when the video source format is changed.
    /// </summary>
    /// <param name="sender">Unused.</param>
    /// <param name="e">Arguments describing which properties were changed.</param>
    private void OnSourceFormatPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // On a source format change (user-driven), override the recording format also
        if (e.PropertyName == nameof(VideoPreviewInfo.CurrentFormat)
            || e.PropertyName == nameof(VideoPreviewInfo.ForceCurrentFormatForRecording))
        {
            // Ignore when we have no format (in transition)
            if (VideoPreviewInfo.CurrentFormat != null)
            {
                // The current force flag is sent with every format change, and toggling the flag
                // alone resends the same format.
                Model.OverrideVideoPreviewFormat(VideoPreviewInfo.CurrentFormat, VideoPreviewInfo.ForceCurrentFormatForRecording);
            }
        }
    }
}
