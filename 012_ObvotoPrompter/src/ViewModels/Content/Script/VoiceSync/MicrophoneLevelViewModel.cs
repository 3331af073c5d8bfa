using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Services.AudioCapture;
using Obvoto.Studio.Common.ViewModels.AudioDevice;
using Microsoft.UI.Dispatching;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

/// <summary>
/// Provides the input level of the selected microphone for the microphone level meter next to the script, observing it
/// independently of Voice Sync by subscribing to the selected microphone's audio frames.
/// </summary>
internal sealed partial class MicrophoneLevelViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// At the 50 ms update interval, five seconds equals 100 consecutive ticks below the silence
    /// threshold.
    /// </summary>
    internal static readonly TimeSpan NoInputDelay = TimeSpan.FromSeconds(5);
    internal static readonly TimeSpan UpdateInterval = TimeSpan.FromMilliseconds(50);

    /// <summary>
    /// This is in decibels. It is converted once into the meter scale so it can be compared
    /// directly with the value from FromLinearPeak.
    /// </summary>
    private const float _silenceThresholdDecibels = -50;

    private static readonly float _silenceThreshold = LevelmeterScale.FromDecibels(_silenceThresholdDecibels);

    private readonly MicrophoneSelectionViewModel _microphoneSelection;
    private readonly IAudioCaptureService _audioCapture;
    private readonly TimeProvider _timeProvider;
    private readonly IDispatcherQueueTimerWrapper _updateTimer;
    /// <summary>
    /// Guards _peakSinceLastUpdate. The frame handler writes it, and the timer tick reads and
    /// resets it.
    /// </summary>
    private readonly Lock _peakLock = new();

    private AudioDeviceViewModel? _microphone;
    private float _peakSinceLastUpdate;
    /// <summary>
    /// Holds a TimeProvider timestamp, not ticks or a DateTime, so it is only meaningful through
    /// GetElapsedTime.
    /// </summary>
    private long _lastSignalTimestamp;
    /// <summary>
    /// Counts the Show registrations not yet disposed. The meter stays shown until every one of
    /// them is disposed.
    /// </summary>
    private int _shownCount;

    /// <summary>Initializes a new instance of the <see cref="MicrophoneLevelViewModel"/> class.</summary>
    /// <param name="microphoneSelection">The view model that exposes the selected microphone.</param>
    /// <param name="audioCapture">The service that delivers the audio frames of the selected microphone.</param>
    /// <param name="dispatcher">The dispatcher that raises the update timer on the UI context.</param>
    /// <param name="timeProvider">The clock that timestamps the level updates.</param>
    public MicrophoneLevelViewModel(
        MicrophoneSelectionViewModel microphoneSelection,
        IAudioCaptureService audioCapture,
        IDispatcherQueueWrapper dispatcher,
        TimeProvider timeProvider)
    {
        this._microphoneSelection = microphoneSelection;
        this._audioCapture = audioCapture;
        this._timeProvider = timeProvider;

        this._updateTimer = dispatcher.CreateTimer();
        this._updateTimer.Interval = UpdateInterval;
        this._updateTimer.IsRepeating = true;
        this._updateTimer.Tick += this.OnUpdateTimerTick;

        // Frames are accumulated even while not measuring. Restart clears them, so no stale peak
        // is shown after a state change.
        this._audioCapture.FrameAvailable += this.OnFrameAvailable;
        this._microphoneSelection.PropertyChanged += this.OnMicrophoneSelectionPropertyChanged;
        // IsActive is still false at this point, so this only records the microphone and keeps the
        // timer stopped.
        this.AttachMicrophone(this._microphoneSelection.SelectedMicrophone);
    }

    /// <summary>
    /// Gets the current input level between <c>0</c> and <c>1</c> logarithmically scaled between the minimum
    /// <c>-60</c> and maximum <c>0</c> decibels.
    /// </summary>
    [ObservableProperty]
    public partial double Level { get; private set; }

    /// <summary>Gets a value indicating whether no input was detected for at least <see cref="NoInputDelay"/>.</summary>
    [ObservableProperty]
    public partial bool HasNoInput { get; private set; }

    /// <summary>Gets a value indicating whether the level meter is displayed.</summary>
    [ObservableProperty]
    internal partial bool IsActive { get; set; }

    /// <summary>
    /// False when no microphone is selected, so a null selection never starts the timer.
    /// </summary>
    private bool IsMeasuring => this.IsActive && this._microphone is { IsMuted: false };

    /// <summary>Gets a value indicating whether the microphone level meter should display the input level.</summary>
    internal bool IsShown => this._shownCount > 0;

    /// <summary>Raised whenever displaying the microphone level meter is requested.</summary>
    internal event EventHandler? ShownChanged;

    /// <summary>Requests that the microphone level meter is displayed until the returned registration is disposed.</summary>
    /// <returns>The registration that stops displaying the microphone level meter when disposed.</returns>
    internal IDisposable Show()
    {
        this._shownCount++;
        this.ShownChanged?.Invoke(this, EventArgs.Empty);
        // The registration calls Hide at most once, so each Show is undone exactly once.
        return new Registration(this.Hide);
    }

    /// <summary>Determines the peak audio sample (since the last capture) in a 32-bit float audio frame.</summary>
    /// <param name="frame">The raw bytes of the audio frame.</param>
    /// <returns>The absolute peak value between <c>0</c> and <c>1</c>.</returns>
    internal static float GetPeak(ReadOnlySpan<byte> frame)
    {
        var peak = 0F;
        // The byte length is truncated to whole floats. A frame shorter than four bytes yields no
        // samples and a peak of 0.
        var samples = MemoryMarshal.Cast<byte, float>(frame);

        for (var i = 0; i < samples.Length; i++)
        {
            var level = MathF.Abs(samples[i]);
            // A NaN sample never compares greater, so it cannot become the peak.
            if (level > peak)
            {
                peak = level;
            }
        }

        return peak;
    }

    private void OnFrameAvailable(object? sender, AudioFrameEventArgs e)
    {
        // The peak is computed outside the lock so the lock is held only for the comparison.
        var peak = GetPeak(e.AudioData.Span);

        using (this._peakLock.EnterScope())
        {
            // Keeps the maximum over all frames since the last tick, so a short spike between two
            // 50 ms ticks is not lost.
            if (peak > this._peakSinceLastUpdate)
            {
                this._peakSinceLastUpdate = peak;
            }
        }
    }

    private void OnMicrophoneSelectionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(MicrophoneSelectionViewModel.SelectedMicrophone))
        {
            this.AttachMicrophone(this._microphoneSelection.SelectedMicrophone);
        }
    }

    private void AttachMicrophone(AudioDeviceViewModel? microphone)
    {
        if (this._microphone is not null)
        {
            // Detaches the previous microphone so its mute changes no longer restart the
            // measurement.
            this._microphone.PropertyChanged -= this.OnMicrophonePropertyChanged;
        }

        this._microphone = microphone;

        if (this._microphone is not null)
        {
            this._microphone.PropertyChanged += this.OnMicrophonePropertyChanged;
        }

        this.Restart();
    }

    private void OnMicrophonePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AudioDeviceViewModel.IsMuted))
        {
            // Muting stops the timer. Unmuting starts it with a fresh five-second no-input
            // countdown.
            this.Restart();
        }
    }

    /// <summary>
    /// The peak is reset before the timer starts, so the first tick cannot show a level from before
    /// the restart.
    /// </summary>
    private void Restart()
    {
        using (this._peakLock.EnterScope())
        {
            this._peakSinceLastUpdate = 0;
        }

        // HasNoInput can only become true a full NoInputDelay after a restart.
        this._lastSignalTimestamp = this._timeProvider.GetTimestamp();
        this.HasNoInput = false;
        this.Level = 0;

        if (this.IsMeasuring)
        {
            this._updateTimer.Start();
        }
        else
        {
            this._updateTimer.Stop();
        }
    }

    private void OnUpdateTimerTick(DispatcherQueueTimer sender, object args)
    {
        // While not measuring, Level and HasNoInput keep the values that Restart set.
        if (!this.IsMeasuring)
        {
            return;
        }

        float peak;

        using (this._peakLock.EnterScope())
        {
            // Reading and resetting under one lock ensures a frame arriving in between is counted
            // in this tick or the next, never dropped.
            peak = this._peakSinceLastUpdate;
            this._peakSinceLastUpdate = 0;
        }

        var level = LevelmeterScale.FromLinearPeak(peak);
        this.Level = level;

        // Any tick at or above the threshold restarts the countdown. Example: 99 silent ticks
        // followed by one loud tick never sets HasNoInput.
        if (level >= _silenceThreshold)
        {
            this._lastSignalTimestamp = this._timeProvider.GetTimestamp();
            this.HasNoInput = false;
        }
        else if (this._timeProvider.GetElapsedTime(this._lastSignalTimestamp) >= NoInputDelay)
        {
            // The flag stays set until a tick reaches the threshold or Restart runs.
            this.HasNoInput = true;
        }
    }

    private void Hide()
    {
        this._shownCount--;
        this.ShownChanged?.Invoke(this, EventArgs.Empty);
    }

    public void Dispose()
    {
        // The timer is stopped before the handlers are removed.
        this._updateTimer.Stop();
        this._updateTimer.Tick -= this.OnUpdateTimerTick;
        this._audioCapture.FrameAvailable -= this.OnFrameAvailable;
        this._microphoneSelection.PropertyChanged -= this.OnMicrophoneSelectionPropertyChanged;

        if (this._microphone is not null)
        {
            this._microphone.PropertyChanged -= this.OnMicrophonePropertyChanged;
        }
    }

    /// <summary>Restarts the peak measurement and the no-input detection when the level meter is activated or removed.</summary>
    /// <param name="value">A value indicating whether the level meter is displayed.</param>
    partial void OnIsActiveChanged(bool value) => this.Restart();

    /// <summary>A registration that stops displaying the microphone level meter when disposed.</summary>
    /// <param name="hide">The action that stops displaying the microphone level meter.</param>
    private sealed class Registration(Action hide) : IDisposable
    {
        private Action? _hide = hide;

        /// <inheritdoc/>
        public void Dispose()
        {
            this._hide?.Invoke();
            // Clearing the action makes a second Dispose a no-op, so the shown count drops only
            // once per registration.
            this._hide = null;
        }
    }
}
