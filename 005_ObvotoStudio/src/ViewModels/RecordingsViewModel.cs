using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// The recordings folder as the capture page shows it: the newest recording and a command that
/// opens the folder. Follows the recordings model's list, which may change off the UI thread.
/// </summary>
internal sealed partial class RecordingsViewModel : ObservableObject, IDisposable
{
    private readonly IDispatcherQueueWrapper _dispatcher;

    public RecordingsViewModel(IRecordingsModel model, IDispatcherQueueWrapper dispatcher)
    {
        Model = model;
        _dispatcher = dispatcher;
        Model.Recordings.CollectionChanged += OnRecordingsChanged;
        UpdateLastRecording();
    }

    public IRecordingsModel Model { get; }

    /// <summary>
    /// The most recently created recording or snapshot, if there is any.
    /// </summary>
    [ObservableProperty]
    public partial RecordingItemViewModel? LastRecording { get; private set; }

    [RelayCommand]
    public Task OpenRecordingsDirectoryAsync() => Model.OpenRecordingsDirectoryAsync();

    public void Dispose() => Model.Recordings.CollectionChanged -= OnRecordingsChanged;

    private void OnRecordingsChanged(object? sender, NotifyCollectionChangedEventArgs e) =>
        _dispatcher.TryEnqueue(UpdateLastRecording);

    private void UpdateLastRecording()
    {
        var last = Model.Recordings.MaxBy(recording => recording.CreationTimeUtc);
        if (!ReferenceEquals(LastRecording?.Model, last))
        {
            LastRecording = last is null ? null : new RecordingItemViewModel(last);
        }
    }
}
