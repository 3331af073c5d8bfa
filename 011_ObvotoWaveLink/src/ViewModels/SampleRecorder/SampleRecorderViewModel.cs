/*
 * Records a short sample from one device input as 26 level bars, plays it back with a moving
 * highlight, and stores the bar values per device in settings. When IsRecording turns true, a
 * timer ticks 26 times over 10 seconds, and each tick lets the next level-meter update fill one
 * bar. Recording stops after the last bar, when the timer runs out, or when IsRecording turns
 * false. The plugin host receives parameters such as "Recording", "Playing" and "Save file", and
 * reports position and bypass changes that move the highlight or clear the sample. Bar and flag
 * updates from timer and meter callbacks go through the dispatcher, and the shared recording index
 * is guarded by a lock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.Devices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.ViewModels.SampleRecorder;

public partial class SampleRecorderViewModel : ObservableObject, IDisposable
{
    private const int _totalSampleCount = 26;
    /// <summary>
    /// Plugin position values are divided by this (27) to get progress; for example, a position of
    /// 13.5 gives 0.5.
    /// </summary>
    private const int _playheadPositionMaxValueAppLogic = _totalSampleCount + 1;

    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly IAudioMixer _audioMixerService;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly TimeProvider _timeProvider;
    private readonly ISettingsService _settingsService;
    private readonly TimeSpan _recordingMaxDuration = TimeSpan.FromSeconds(10);
    private readonly DefaultPluginsInitializationHelper _defaultPluginsInitializationHelper;

    private IAudioInputModel? _currentAudioInputModel;

    private ITimer? _recordingTimer;
    /// <summary>
    /// -1 means no bar is open for writing yet; the first timer tick raises it to 0.
    /// </summary>
    private int _nextSampleIndexForRecording = -1;
    /// <summary>
    /// Each timer tick sets this and the meter update that fills the bar clears it, so each tick
    /// writes at most one bar.
    /// </summary>
    private bool _allowSettingNextSampleValueForRecording;
    /// <summary>
    /// Number of bars holding recorded values; only this many are saved, and it scales the playback
    /// highlight.
    /// </summary>
    private int _activeSampleCount;

    /// <summary>
    /// Guards the bar index and the allow flag, which the timer callback and the meter handler both
    /// change.
    /// </summary>
    private readonly object _recordingLock = new();

    private bool _isDisposed;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanRecordOrIsRecording))]
    private bool _hasSampleBeenRecorded;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanRecordOrIsRecording))]
    private bool _isRecording;

    [ObservableProperty]
    public partial bool IsPlaying { get; set; }

    public ObservableCollection<SampleBarViewModel> Samples { get; } = [];

    public SampleRecorderOutputDeviceViewModel OutputDeviceViewModel { get; init; }

    public SampleRecorderViewModel(
        string obvotoDeviceID,
        IAudioPluginHostService audioPluginHostService,
        IAudioMixer audioMixerService,
        IAudioDeviceManager audioDeviceManager,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        TimeProvider timeProvider,
        ISettingsService settingsService,
        ILogger<SampleRecorderViewModel> logger
    )
    {
        ObvotoDeviceID = obvotoDeviceID;
        _audioPluginHostService = audioPluginHostService;
        _audioMixerService = audioMixerService;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _timeProvider = timeProvider;
        _settingsService = settingsService;
        // The input may be missing, in which case every plugin call below is skipped.
        _currentAudioInputModel = _audioMixerService.Inputs.FirstOrDefault(input => input.InputId.Id == ObvotoDeviceID);
        _defaultPluginsInitializationHelper = new(_audioPluginHostService);

        // The helper invokes this callback, and Initialize is queued on the dispatcher so the bars
        // are created on that thread.
        Action callback = () =>
        {
            _dispatcherQueueWrapper.TryEnqueue(() =>
            {
                Initialize();
            });
        };
        _defaultPluginsInitializationHelper.AddInitializationCallback(callback);

        var deviceList = App.Current.Services.GetRequiredService<DeviceListViewModel>();

        OutputDeviceViewModel = new(ObvotoDeviceID, _currentAudioInputModel, deviceList, audioDeviceManager);
        OutputDeviceViewModel.PropertyChanged += OutputDeviceViewModel_PropertyChanged;

        _audioPluginHostService.SoundCheckStateChanged += SoundCheckStateChangedHandler;
    }

    private void OutputDeviceViewModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // The plugin's output device is updated only while playing; a device change while paused
        // sends nothing here.
        if ((e.PropertyName == nameof(SampleRecorderOutputDeviceViewModel.SelectedOutputDevice)) && _currentAudioInputModel is not null)
        {
            if (IsPlaying)
            {
                _audioPluginHostService.SetSampleRecorderOutputDevice(_currentAudioInputModel);
            }
        }
    }

    /// <summary>
    /// True while recording, or when no sample exists; false once a sample is kept and has not been
    /// reset.
    /// </summary>
    public bool CanRecordOrIsRecording => IsRecording || !HasSampleBeenRecorded;

    public string ObvotoDeviceID { get; init; }

    public void Dispose()
    {
        // Set first so that StopRecording below skips its plugin writes.
        _isDisposed = true;

        _audioPluginHostService.SoundCheckStateChanged -= SoundCheckStateChangedHandler;
        OutputDeviceViewModel.PropertyChanged -= OutputDeviceViewModel_PropertyChanged;

        if (_currentAudioInputModel is not null)
        {
            _currentAudioInputModel.LevelMeterUpdated -= OnLevelMeterUpdate;
        }

        // StopRecording still queues its UI updates and the save on the dispatcher after disposal.
        StopRecording();
        PausePlayback();

        _recordingTimer?.Dispose();

        _defaultPluginsInitializationHelper.Dispose();

        OutputDeviceViewModel.Dispose();
    }

    public void ForceStopRecordingOrPlayback()
    {
        if (IsRecording)
        {
            StopRecording();
        }

        if (IsPlaying)
        {
            PausePlayback();
        }
    }

    partial void OnIsRecordingChanged(bool value)
    {
        if (value)
        {
            StartRecording();
        }
        else
        {
            StopRecording();
        }
    }

    partial void OnIsPlayingChanged(bool value)
    {
        if (value)
        {
            StartPlayback();
        }
        else
        {
            PausePlayback();
        }
    }

    /// <summary>
    /// Bars are added before anything else so that restored values and the playhead have 26
    /// targets. The "Has recording" value is converted from a number, so any nonzero value counts
    /// as true.
    /// </summary>
    private async void Initialize()
    {
        for (int i = 0; i < _totalSampleCount; i++)
        {
            Samples.Add(new());
        }

        if (_currentAudioInputModel is not null)
        {
            HasSampleBeenRecorded = Convert.ToBoolean(await _audioPluginHostService.GetSampleRecorderParameterAsync(_currentAudioInputModel, "Has recording"));
        }
        else
        {
            HasSampleBeenRecorded = false;
        }

        if (HasSampleBeenRecorded)
        {
            LoadSampleValues();
            // Values are loaded before the position is applied, so the active bar count is already
            // known when the highlight is computed.
            var playHeadPosition = await _audioPluginHostService.GetSampleRecorderParameterAsync(_currentAudioInputModel, "Position");
            SetPlayingProgressForPlayHeadPosition(playHeadPosition);
        }
    }

    private void StartRecording()
    {
        foreach (var item in Samples)
        {
            item.SampleValue = 0;
            item.IsRecording = true;
        }

        _nextSampleIndexForRecording = -1;
        _activeSampleCount = 0;

        if (_currentAudioInputModel is not null)
        {
            // The old subscription is removed before the input is looked up again, because the
            // input may have changed and the handler must not be attached twice.
            _currentAudioInputModel.LevelMeterUpdated -= OnLevelMeterUpdate;
        }

        _currentAudioInputModel = _audioMixerService.Inputs.FirstOrDefault(input => input.InputId.Id == ObvotoDeviceID);
        if (_currentAudioInputModel is not null)
        {
            _currentAudioInputModel.LevelMeterUpdated += OnLevelMeterUpdate;
        }

        if (_currentAudioInputModel is not null)
        {
            _audioPluginHostService.SetSampleRecorderParameter(_currentAudioInputModel, "Recording", Convert.ToSingle(true));
        }

        // Period is 10 s / 26, about 385 ms, with the first tick immediately.
        _recordingTimer = _timeProvider.CreateTimer(RecordingTimerCallback, null, TimeSpan.Zero, _recordingMaxDuration / _totalSampleCount);
    }

    /// <summary>
    /// Can run from the timer, the meter handler, Dispose and the IsRecording hook, and may run
    /// more than once per recording. Interlocked.Exchange lets only the first caller stop and
    /// dispose the timer, so later runs find null.
    /// </summary>
    private void StopRecording()
    {
        _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            IsRecording = false;
            HasSampleBeenRecorded = true;
        });

        var recordingTimer = Interlocked.Exchange(ref _recordingTimer, null);
        if (recordingTimer is not null)
        {
            recordingTimer.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
            recordingTimer.Dispose();
        }

        _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            foreach (var sample in Samples)
            {
                sample.IsRecording = false;
            }
        });

        if (_currentAudioInputModel is not null)
        {
            _currentAudioInputModel.LevelMeterUpdated -= OnLevelMeterUpdate;
        }

        _nextSampleIndexForRecording = -1;
        _allowSettingNextSampleValueForRecording = false;

        // The plugin is told to stop and save only while the input is present and the view model
        // is not disposed.
        if (!_isDisposed && _currentAudioInputModel is not null && _currentAudioInputModel.IsPresent)
        {
            _audioPluginHostService.SetSampleRecorderParameter(_currentAudioInputModel, "Recording", Convert.ToSingle(false));
            _audioPluginHostService.SetSampleRecorderParameter(_currentAudioInputModel, "Save file", Convert.ToSingle(true));
        }

        // Saves only the first _activeSampleCount bars; saving is queued on the dispatcher so bar
        // updates queued earlier are counted first.
        _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            SaveSampleValues();
        });
    }

    /// <summary>
    /// Each tick advances the bar index by one; ticks 1 to 26 open bars 0 to 25. A tick that finds
    /// the index already at 26, or recording off, stops instead.
    /// </summary>
    private void RecordingTimerCallback(object? state)
    {
        lock (_recordingLock)
        {
            if (_nextSampleIndexForRecording >= _totalSampleCount || !IsRecording)
            {
                StopRecording();
                return;
            }

            _nextSampleIndexForRecording++;
            _allowSettingNextSampleValueForRecording = true;
        }
    }

    /// <summary>
    /// Writes the left-channel level into the currently open bar, once per tick. The index is
    /// copied to a local so that the queued update uses the bar open at this moment, not a later
    /// one.
    /// </summary>
    private void OnLevelMeterUpdate(object? sender, AudioLevel e)
    {
        int nextSampleIndexForRecordingCached;

        lock (_recordingLock)
        {
            if (!IsRecording)
            {
                StopRecording();
            }
            else if (_allowSettingNextSampleValueForRecording && 0 <= _nextSampleIndexForRecording && _nextSampleIndexForRecording < _totalSampleCount)
            {
                nextSampleIndexForRecordingCached = _nextSampleIndexForRecording;
                _dispatcherQueueWrapper.TryEnqueue(() =>
                {
                    Samples[nextSampleIndexForRecordingCached].SampleValue = e.Left;
                    _activeSampleCount++;
                });

                // Bar 25 is the last one, so recording stops as soon as it is filled rather than
                // waiting for another tick.
                if (_nextSampleIndexForRecording >= _totalSampleCount - 1)
                {
                    // finished recording for max duration
                    StopRecording();
                    return;
                }

                _allowSettingNextSampleValueForRecording = false;
            }
        }
    }

    private void StartPlayback()
    {
        // Removing before adding keeps a single subscription however often playback starts.
        _audioPluginHostService.SoundCheckStateChanged -= SoundCheckStateChangedHandler;
        _audioPluginHostService.SoundCheckStateChanged += SoundCheckStateChangedHandler;

        if (_currentAudioInputModel is null)
        {
            return;
        }

        _audioPluginHostService.SetSampleRecorderParameter(_currentAudioInputModel, "Playing", Convert.ToSingle(true));
    }

    private void PausePlayback()
    {
        IsPlaying = false;

        if (_currentAudioInputModel is null || !_currentAudioInputModel.IsPresent)
        {
            return;
        }

        _audioPluginHostService.SetSampleRecorderParameter(_currentAudioInputModel, "Playing", Convert.ToSingle(false));
    }

    /// <summary>
    /// A "Bypass" change for this input clears the bars, the recorded flag and the saved values. A
    /// "Position" change moves the highlight. Both changes are queued on the dispatcher.
    /// </summary>
    private void SoundCheckStateChangedHandler(object? sender, SoundCheckStateChanged e)
    {
        if (e.ParameterId == "Bypass" && _currentAudioInputModel is not null && _currentAudioInputModel.InputId.Id == e.InputId)
        {
            _dispatcherQueueWrapper.TryEnqueue(() =>
            {
                foreach (var sample in Samples)
                {
                    sample.SampleValue = 0;
                    sample.IsPlaying = false;
                }

                HasSampleBeenRecorded = false;
                _activeSampleCount = 0;

                DeleteSampleValues();
            });
        }

        if (e.ParameterId == "Position" && _currentAudioInputModel != null && e.InputId == _currentAudioInputModel.InputId.Id)
        {
            _dispatcherQueueWrapper.TryEnqueue(() =>
            {
                SetPlayingProgressForPlayHeadPosition(e.ParameterValue);
            });
        }
    }

    private void SetPlayingProgressForPlayHeadPosition(float playHeadPosition)
    {
        double normalizedProgress = playHeadPosition / _playheadPositionMaxValueAppLogic;
        SetPlayingProgressNormalized(normalizedProgress);
    }

    /// <summary>
    /// Bar i is lit when i / 26 is below progress × (active / 26). Example: with 13 active bars and
    /// progress 0.5, the threshold is 0.25, so bars 0 to 6 are lit. A progress of 0 lights none.
    /// </summary>
    private void SetPlayingProgressNormalized(double normalizedProgress)
    {
        double activeProgress = (double)_activeSampleCount / _totalSampleCount;
        for (int i = 0; i < _totalSampleCount; i++)
        {
            Samples[i].IsPlaying = normalizedProgress != 0 && (i / (double)_totalSampleCount < normalizedProgress * activeProgress);
        }
    }

    [RelayCommand]
    public void Reset()
    {
        PausePlayback();

        SetPlayingProgressNormalized(0);

        foreach (var sample in Samples)
        {
            sample.SampleValue = 0;
        }

        HasSampleBeenRecorded = false;
        _activeSampleCount = 0;

        if (_currentAudioInputModel is not null)
        {
            _audioPluginHostService.SetSampleRecorderParameter(_currentAudioInputModel, "Reset recording", Convert.ToSingle(true));
            _audioPluginHostService.SetSampleRecorderParameter(_currentAudioInputModel, "Reset Playhead", Convert.ToSingle(true));
            _audioPluginHostService.SetSampleRecorderParameter(_currentAudioInputModel, "Position", 0f);
            _audioPluginHostService.SetSampleRecorderParameter(_currentAudioInputModel, "Has recording", Convert.ToSingle(false));
        }

        DeleteSampleValues();
    }

    private void LoadSampleValues()
    {
        // All devices share one dictionary setting keyed by device ID; a missing, null or blank
        // entry leaves the bars unchanged.
        var serializedSampleValuesDictionary = _settingsService.Get<IDictionary<string, string>>(WaveLinkSettings.SerializedSampleValues);
        if (serializedSampleValuesDictionary?.TryGetValue(ObvotoDeviceID, out string? serializedSampleValues) == true
            && !string.IsNullOrWhiteSpace(serializedSampleValues))
        {
            DeserializeSampleValues(serializedSampleValues);
        }
    }

    private void SaveSampleValues()
    {
        var serializedSampleValuesDictionary = _settingsService.Get<IDictionary<string, string>>(WaveLinkSettings.SerializedSampleValues);
        // Replaces only this device's entry, then writes the whole dictionary back.
        serializedSampleValuesDictionary[ObvotoDeviceID] = SerializeSampleValues();
        _settingsService.Set(WaveLinkSettings.SerializedSampleValues, serializedSampleValuesDictionary);
    }

    private void DeleteSampleValues()
    {
        var serializedSampleValuesDictionary = _settingsService.Get<IDictionary<string, string>>(WaveLinkSettings.SerializedSampleValues);
        // An empty string is what LoadSampleValues treats as no saved sample.
        serializedSampleValuesDictionary[ObvotoDeviceID] = string.Empty;
        _settingsService.Set(WaveLinkSettings.SerializedSampleValues, serializedSampleValuesDictionary);
    }

    /// <summary>
    /// Writes only the first active bars with two decimals in invariant culture, separated by
    /// semicolons; for example, 0.5 and 0.123 become "0.50;0.12".
    /// </summary>
    private string SerializeSampleValues()
    {
        var serializedSampleValues = new string[_activeSampleCount];

        for (int i = 0; i < _activeSampleCount; i++)
        {
            serializedSampleValues[i] = Samples[i].SampleValue.ToString("F2", CultureInfo.InvariantCulture);
        }

        return string.Join(";", serializedSampleValues);
    }

    private void DeserializeSampleValues(string serializedSampleValues)
    {
        // The number of pieces becomes the active bar count. Bars beyond the pieces, and pieces
        // that fail to parse, get 0; for example, "0.50;0.12" sets 2 active bars and bars 2 to 25
        // to zero.
        var sampleValues = serializedSampleValues.Split(';');
        _activeSampleCount = sampleValues.Length;

        for (int i = 0; i < _totalSampleCount; i++)
        {
            Samples[i].SampleValue = i < sampleValues.Length && double.TryParse(sampleValues[i], NumberStyles.Float, CultureInfo.InvariantCulture, out var sampleValue)
                ? sampleValue
                : 0;
        }
    }

    /// <summary>
    /// Creates a repeating timer that queues a shuffle of the bars on the dispatcher every second,
    /// starting immediately.
    /// </summary>
    private void StartShuffleSamplesLoop()
    {
        _timeProvider.CreateTimer(_ =>
        {
            _dispatcherQueueWrapper.TryEnqueue(() =>
            {
                ShuffleSamples();
            });
        },
            null,
            TimeSpan.Zero,
            TimeSpan.FromSeconds(1)
        );
    }

    private void ShuffleSamples()
    {
        foreach (var item in Samples)
        {
            item.ShuffleSampleValue();
        }
    }
}
