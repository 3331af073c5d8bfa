using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using static Obvoto.Prompter.Configuration.Settings.Scrolling;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.ViewModels.AudioDevice;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>Provides the microphone selection state and behavior for the Scrolling settings.</summary>
internal partial class MicrophoneSelectionViewModel : ObservableObject, IDisposable
{
    private readonly IAudioDeviceWatcherService _audioDeviceWatcher;
    private readonly IAudioInterfaceFactory _audioInterfaceFactory;
    private readonly ITaskWrapper _task;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Each device profile stores its own microphone choice under this scope.
    /// </summary>
    private readonly string _deviceScopeKey;
    private readonly ILoggerFactory _loggerFactory;
    private readonly ILogger _logger;

    /// <summary>Initializes a new instance of the <see cref="MicrophoneSelectionViewModel"/> class.</summary>
    /// <param name="audioDeviceWatcher">The watcher service that enumerates active microphones.</param>
    /// <param name="audioInterfaceFactory">The factory used to create microphone audio interfaces.</param>
    /// <param name="task">The task wrapper used to dispose microphone interfaces off the UI thread.</param>
    /// <param name="dispatcher">The dispatcher queue used to marshal watcher notifications into the UI context.</param>
    /// <param name="settingsService">The settings service used to persist the selected microphone.</param>
    /// <param name="deviceScopeKey">The device-scoped key under which the selected microphone is stored.</param>
    /// <param name="loggerFactory">The logger factory used to create the microphone's model logger.</param>
    public MicrophoneSelectionViewModel(
        IAudioDeviceWatcherService audioDeviceWatcher,
        IAudioInterfaceFactory audioInterfaceFactory,
        ITaskWrapper task,
        IDispatcherQueueWrapper dispatcher,
        ISettingsService settingsService,
        string deviceScopeKey,
        ILoggerFactory loggerFactory)
    {
        this._audioDeviceWatcher = audioDeviceWatcher;
        this._audioInterfaceFactory = audioInterfaceFactory;
        this._task = task;
        this._dispatcher = dispatcher;
        this._settingsService = settingsService;
        this._deviceScopeKey = deviceScopeKey;
        this._loggerFactory = loggerFactory;
        this._logger = loggerFactory.CreateLogger<MicrophoneSelectionViewModel>();
    }

    /// <summary>Gets the collection of active microphones available for recording.</summary>
    public ObservableCollection<AudioDeviceViewModel> Microphones { get; } = [];

    /// <summary>Gets or sets the microphone that is selected for the Voice Sync.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasMicrophones))]
    public partial AudioDeviceViewModel? SelectedMicrophone { get; set; }

    /// <summary>Gets a value indicating whether any microphones are active.</summary>
    public bool HasMicrophones => this.Microphones.Count > 0;

    /// <summary>Raised when the microphone selected for Voice Sync was removed from the collection.</summary>
    internal event EventHandler? SelectedMicrophoneRemoved;

    /// <summary>Unmutes the selected microphone.</summary>
    [RelayCommand]
    private void UnmuteSelectedMicrophone()
    {
        if (this.SelectedMicrophone is not null)
        {
            this.SelectedMicrophone.IsMuted = false;
        }
    }

    /// <summary>
    /// Initializes the microphone collection from the watcher (awaiting cache hydration if needed) and subscribes to
    /// device and default-device change notifications.
    /// </summary>
    public void Initialize()
    {
        // Subscribing before the first Add ensures every addition raises HasMicrophones.
        this.Microphones.CollectionChanged += this.OnMicrophonesCollectionChanged;
        this._audioDeviceWatcher.DeviceAdded += this.OnAudioDeviceAdded;
        this._audioDeviceWatcher.DeviceRemoved += this.OnAudioDeviceRemoved;
        this._audioDeviceWatcher.DefaultDeviceChanged += this.OnDefaultDeviceChanged;

        if (this._audioDeviceWatcher.Status == DeviceWatcherServiceStatus.Watching)
        {
            var defaultDeviceId = this._audioDeviceWatcher.DefaultDeviceId;

            foreach (var device in this._audioDeviceWatcher.Devices)
            {
                var microphone = this.CreateViewModel(device);
                // All devices are compared with the default id read once before the loop.
                microphone.IsDefault = device.Id == defaultDeviceId;
                this.Microphones.Add(microphone);
            }

            this.RestoreLastSelection();
        }
        else
        {
            // Until the watcher is active, only DeviceAdded fills the collection. The selection is
            // restored once the status turns Active.
            this._audioDeviceWatcher.StatusChanged += this.OnWatcherStatusChanged;
        }
    }

    private void OnWatcherStatusChanged(object? sender, DeviceWatcherServiceStatus status)
    {
        if (status != DeviceWatcherServiceStatus.Watching)
        {
            return;
        }

        // Unsubscribing first ensures the selection is restored only once, even if the status
        // toggles again.
        this._audioDeviceWatcher.StatusChanged -= this.OnWatcherStatusChanged;
        // Queued on the dispatcher, behind any device additions already posted, so the restore
        // sees those microphones.
        this._dispatcher.TryEnqueue(this.RestoreLastSelection);
    }

    private void RestoreLastSelection()
    {
        var lastMicId = this._settingsService.Get<string>(MicrophoneId.WithScope(this._deviceScopeKey));

        if (!string.IsNullOrEmpty(lastMicId))
        {
            // A remembered id that is not present falls back to the default microphone. With no
            // default, the selection becomes null.
            var restored = this.Microphones.FirstOrDefault(m => m.Id == lastMicId) ??
                           this.Microphones.FirstOrDefault(m => m.IsDefault);
            this.SelectedMicrophone = restored;
        }
        else
        {
            // A missing or empty setting means "follow the default".
            this.SelectedMicrophone = this.Microphones.FirstOrDefault(m => m.IsDefault);
        }
    }

    /// <summary>Forgets the remembered microphone and selects the default microphone.</summary>
    internal void RestoreDefault()
    {
        // If this changes the selection, OnSelectedMicrophoneChanged stores the default's id
        // again.
        this._settingsService.Set(MicrophoneId.WithScope(this._deviceScopeKey), string.Empty);
        this.RestoreLastSelection();
    }

    private void OnAudioDeviceAdded(object? sender, Device device) => this._dispatcher.TryEnqueue(() =>
    {
        var microphone = this.CreateViewModel(device);
        // The default id is read when the queued action runs, not when the event fired.
        microphone.IsDefault = device.Id == this._audioDeviceWatcher.DefaultDeviceId;
        this.Microphones.Add(microphone);
    });

    private void OnAudioDeviceRemoved(object? sender, Device device) => this._dispatcher.TryEnqueue(() =>
    {
        var microphone = this.Microphones.FirstOrDefault(m => m.Id == device.Id);

        if (microphone is not null)
        {
            // Compared by reference before removal, while the selection still refers to this
            // instance.
            var selectedMicrophoneRemoved = ReferenceEquals(this.SelectedMicrophone, microphone);
            if (selectedMicrophoneRemoved)
            {
                // Raised before removal, so handlers still see the removed microphone as
                // SelectedMicrophone.
                this.SelectedMicrophoneRemoved?.Invoke(this, EventArgs.Empty);
            }

            this.Microphones.Remove(microphone);

            if (selectedMicrophoneRemoved)
            {
                // If the removed microphone was the default, or no default exists, the selection
                // becomes null.
                this.SelectedMicrophone = this.Microphones.FirstOrDefault(m => m.IsDefault);
            }

            // Disposed only after it has left both the collection and the selection.
            microphone.Dispose();
        }
    });

    private void OnDefaultDeviceChanged(object? sender, string newDefaultId) => this._dispatcher.TryEnqueue(() =>
    {
        // Parses as IsDefault ?? (false || is null). A non-null selection follows its IsDefault; a
        // null selection counts as following. This must be read before the flags below change.
        var followingDefault = this.SelectedMicrophone?.IsDefault ?? false || this.SelectedMicrophone is null;

        foreach (var microphone in this.Microphones)
        {
            microphone.IsDefault = microphone.Id == newDefaultId;
        }

        if (followingDefault)
        {
            // If no microphone has the new default id, the selection becomes null.
            this.SelectedMicrophone = this.Microphones.FirstOrDefault(m => m.IsDefault);
        }
    });

    /// <summary>
    /// HasMicrophones is computed, so its change must be raised by hand.
    /// </summary>
    private void OnMicrophonesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) =>
        this.OnPropertyChanged(nameof(this.HasMicrophones));

    private AudioDeviceViewModel CreateViewModel(Device device) => new(
        new AudioDeviceModel(
            device,
            this._task,
            this._audioInterfaceFactory,
            this._loggerFactory.CreateLogger<AudioDeviceModel>()),
        this._dispatcher);

    public void Dispose()
    {
        this._audioDeviceWatcher.StatusChanged -= this.OnWatcherStatusChanged;
        this._audioDeviceWatcher.DeviceAdded -= this.OnAudioDeviceAdded;
        this._audioDeviceWatcher.DeviceRemoved -= this.OnAudioDeviceRemoved;
        this._audioDeviceWatcher.DefaultDeviceChanged -= this.OnDefaultDeviceChanged;

        if (this.SelectedMicrophone is not null)
        {
            var mic = this.SelectedMicrophone;
            // Uninitialization is started without waiting for it.
            this._task.Run(async () => await mic.UninitializeAsync());
        }

        foreach (var microphone in this.Microphones)
        {
            microphone.Dispose();
        }
    }

    /// <summary>
    /// Initializes the audio endpoint of <paramref name="newValue"/>, uninitializes the audio endpoint of
    /// <paramref name="oldValue"/> and persists the selected microphone as a recording settings change.
    /// </summary>
    /// <param name="oldValue">The previously selected microphone.</param>
    /// <param name="newValue">The newly selected microphone.</param>
    async partial void OnSelectedMicrophoneChanged(AudioDeviceViewModel? oldValue, AudioDeviceViewModel? newValue)
    {
        if (newValue is not null)
        {
            // Stored before any await, so the choice is persisted even if initialization fails.
            this._settingsService.Set(MicrophoneId.WithScope(this._deviceScopeKey), newValue.Id);
        }
        else if (this.Microphones.Count > 0)
        {
            // A null selection with microphones present is stored as "follow the default". With
            // none left, the remembered id is kept.
            this._settingsService.Set(MicrophoneId.WithScope(this._deviceScopeKey), string.Empty);
        }

        if (oldValue is not null)
        {
            // The old endpoint is released before the new one is initialized, so at most one is
            // held at a time.
            await oldValue.UninitializeAsync();
        }

        if (newValue is not null)
        {
            try
            {
                await newValue.InitializeAsync();
                // Copies the mute state the model reports after initialization.
                newValue.IsMuted = newValue.Model.IsMuted;
            }
            catch (Exception ex)
            {
                // An initialization failure leaves the microphone selected and is only logged,
                // because this handler cannot return the exception.
                this._logger.LogWarning(ex, "Failed to initialize audio endpoint for {DeviceName}", newValue.Name);
            }
        }
    }
}
