/*
 * Keeps an observable list of microphones in step with an audio device watcher and tracks one
 * selected microphone, whose id is saved in settings under a per-instance scope key. Initialize
 * must be called once: it hooks the watcher events and either fills the list and restores the
 * saved choice right away, or waits for the watcher to report Started. Watcher events are queued
 * onto the dispatcher before they touch the list or the selection. Each selection change saves the
 * id, releases the previous device's endpoint and opens the new one.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration.Settings;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.ViewModels.AudioDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

internal partial class MicrophoneSelectionViewModel(
    IAudioDeviceWatcherService audioDeviceWatcher,
    IAudioInterfaceFactory audioInterfaceFactory,
    ITaskWrapper task,
    IDispatcherQueueWrapper dispatcher,
    ISettingsService settingsService,
    string deviceScopeKey,
    ILoggerFactory loggerFactory) : ObservableObject, IDisposable
{
    private readonly IAudioDeviceWatcherService _audioDeviceWatcher = audioDeviceWatcher;
    private readonly IAudioInterfaceFactory _audioInterfaceFactory = audioInterfaceFactory;
    private readonly ITaskWrapper _task = task;
    private readonly IDispatcherQueueWrapper _dispatcher = dispatcher;
    private readonly ISettingsService _settingsService = settingsService;
    private readonly string _deviceScopeKey = deviceScopeKey;
    private readonly ILoggerFactory _loggerFactory = loggerFactory;
    private readonly ILogger _logger = loggerFactory.CreateLogger<MicrophoneSelectionViewModel>();

    public ObservableCollection<AudioDeviceViewModel> Microphones { get; } = [];

    /// <summary>
    /// Setting this runs OnSelectedMicrophoneChanged, which saves the id and switches endpoints;
    /// assigning the same instance again raises nothing.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasMicrophones))]
    public partial AudioDeviceViewModel? SelectedMicrophone { get; set; }

    public bool HasMicrophones => Microphones.Count > 0;

    /// <summary>
    /// Raised on the dispatcher while the removed device is still selected and still in the list,
    /// before any fallback is chosen.
    /// </summary>
    internal event EventHandler? SelectedMicrophoneRemoved;

    [RelayCommand]
    private void UnmuteSelectedMicrophone()
    {
        if (SelectedMicrophone is not null)
        {
            SelectedMicrophone.IsMuted = false;
        }
    }

    public void Initialize()
    {
        Microphones.CollectionChanged += OnMicrophonesCollectionChanged;

        _audioDeviceWatcher.DeviceAdded += OnAudioDeviceAdded;
        _audioDeviceWatcher.DeviceRemoved += OnAudioDeviceRemoved;
        _audioDeviceWatcher.DefaultDeviceChanged += OnDefaultDeviceChanged;

        // When the watcher is already started, its device list is read directly, and each device
        // is flagged default by comparing its id with the watcher's default id.
        if (_audioDeviceWatcher.Status == DeviceWatcherServiceStatus.Started)
        {
            string defaultId = _audioDeviceWatcher.DefaultDeviceId;
            foreach (Device device in _audioDeviceWatcher.Devices)
            {
                AudioDeviceViewModel vm = CreateViewModel(device);
                vm.IsDefault = device.Id == defaultId;
                Microphones.Add(vm);
            }

            RestoreLastSelection();
        }
        else
        {
            // Not started yet: the work is deferred until Started, and that handler only restores
            // the selection and does not read the watcher's device list.
            _audioDeviceWatcher.StatusChanged += OnWatcherStatusChanged;
        }
    }

    private void OnWatcherStatusChanged(object? sender, DeviceWatcherServiceStatus status)
    {
        if (status != DeviceWatcherServiceStatus.Started)
        {
            return;
        }

        // Unsubscribes itself so the restore runs once; the restore is queued because it sets the
        // bound selection.
        _audioDeviceWatcher.StatusChanged -= OnWatcherStatusChanged;
        _dispatcher.TryEnqueue(RestoreLastSelection);
    }

    private void RestoreLastSelection()
    {
        string? lastMicId = _settingsService.Get<string>(Scrolling.MicrophoneId.WithScope(_deviceScopeKey));

        if (!string.IsNullOrEmpty(lastMicId))
        {
            // A stored id that matches no microphone falls back to the default; for example, if
            // stored "A" is missing and default "B" is present, "B" is selected, and if no item is
            // flagged default the selection becomes null.
            AudioDeviceViewModel? match = Microphones.FirstOrDefault(m => m.Id == lastMicId)
                                        ?? Microphones.FirstOrDefault(m => m.IsDefault);

            SelectedMicrophone = match;
        }
        else
        {
            SelectedMicrophone = Microphones.FirstOrDefault(m => m.IsDefault);
        }
    }

    internal void RestoreDefault()
    {
        // Clearing the stored id makes the following restore pick the default; if that changes the
        // selection, the change handler stores the default's id again.
        _settingsService.Set<string>(Scrolling.MicrophoneId.WithScope(_deviceScopeKey), string.Empty);
        RestoreLastSelection();
    }

    private void OnAudioDeviceAdded(object? sender, Device device)
    {
        _dispatcher.TryEnqueue(() =>
        {
            AudioDeviceViewModel vm = CreateViewModel(device);
            vm.IsDefault = device.Id == _audioDeviceWatcher.DefaultDeviceId;
            Microphones.Add(vm);
        });
    }

    private void OnAudioDeviceRemoved(object? sender, Device device)
    {
        _dispatcher.TryEnqueue(() =>
        {
            AudioDeviceViewModel? vm = Microphones.FirstOrDefault(m => m.Id == device.Id);
            if (vm is null)
            {
                return;
            }

            bool wasSelected = SelectedMicrophone == vm;
            if (wasSelected)
            {
                SelectedMicrophoneRemoved?.Invoke(this, EventArgs.Empty);
            }

            // The fallback is the current default; if the removed device was itself the default,
            // no remaining item is flagged and the selection becomes null.
            Microphones.Remove(vm);

            if (wasSelected)
            {
                SelectedMicrophone = Microphones.FirstOrDefault(m => m.IsDefault);
            }

            // When it was selected, the selection change has already started uninitializing it
            // before this dispose.
            vm.Dispose();
        });
    }

    private void OnDefaultDeviceChanged(object? sender, string newDefaultId)
    {
        _dispatcher.TryEnqueue(() =>
        {
            // The selection follows the new default only if the default or nothing was selected; a
            // selected non-default "B" stays selected when the default moves from "A" to "C".
            bool wasDefaultSelected = SelectedMicrophone?.IsDefault == true || SelectedMicrophone is null;

            foreach (AudioDeviceViewModel microphone in Microphones)
            {
                microphone.IsDefault = microphone.Id == newDefaultId;
            }

            if (wasDefaultSelected)
            {
                SelectedMicrophone = Microphones.FirstOrDefault(m => m.IsDefault);
            }
        });
    }

    private void OnMicrophonesCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // HasMicrophones is derived from Count, so bindings must be told again after any add,
        // remove or reset.
        OnPropertyChanged(nameof(HasMicrophones));
    }

    private AudioDeviceViewModel CreateViewModel(Device device)
    {
        IAudioDeviceModel model = new AudioDeviceModel(device, _task, _audioInterfaceFactory, _loggerFactory.CreateLogger<AudioDeviceModel>());
        return new AudioDeviceViewModel(model, _dispatcher);
    }

    /// <summary>
    /// Runs after every real change of SelectedMicrophone; being async void, the awaited steps
    /// finish after the setter has returned.
    /// </summary>
    async partial void OnSelectedMicrophoneChanged(AudioDeviceViewModel? oldValue, AudioDeviceViewModel? newValue)
    {
        if (newValue is not null)
        {
            _settingsService.Set<string>(Scrolling.MicrophoneId.WithScope(_deviceScopeKey), newValue.Id);
        }
        else if (Microphones.Count > 0)
        {
            _settingsService.Set<string>(Scrolling.MicrophoneId.WithScope(_deviceScopeKey), string.Empty);
        }

        // Close previous capture client to release the mic
        if (oldValue is not null)
        {
            await oldValue.UninitializeAsync();
        }

        // Initialize the audio endpoint for the newly selected microphone
        if (newValue is not null)
        {
            // Endpoint failures are logged and swallowed, and the device stays selected.
            try
            {
                await newValue.InitializeAsync();

                // Sync mute state from hardware
                newValue.IsMuted = newValue.Model.IsMuted;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Failed to initialize audio endpoint for {DeviceName}", newValue.Name);
            }
        }
    }

    public void Dispose()
    {
        _audioDeviceWatcher.StatusChanged -= OnWatcherStatusChanged;
        _audioDeviceWatcher.DeviceAdded -= OnAudioDeviceAdded;
        _audioDeviceWatcher.DeviceRemoved -= OnAudioDeviceRemoved;
        _audioDeviceWatcher.DefaultDeviceChanged -= OnDefaultDeviceChanged;

        AudioDeviceViewModel? mic = SelectedMicrophone;
        if (mic is not null)
        {
            // Dispose is synchronous, so uninitializing the selected microphone is started through
            // the task wrapper and not awaited.
            _task.Run(async () => await mic.UninitializeAsync());
        }

        foreach (AudioDeviceViewModel microphone in Microphones)
        {
            microphone.Dispose();
        }
    }
}
