/*
 * Wraps one audio session of one process on a device and keeps its app info and last reported
 * state. On construction it registers itself for the session's event callbacks and listens for the
 * device being renamed. State callbacks update State and are re-raised as SessionStateChanged, and
 * a disconnect raises SessionDisconnected. Dispose and the disconnect callback share _isDisposed
 * through Interlocked.Exchange, so whichever runs first does the teardown and the other returns.
 * Unregistering has its own flag, so it runs at most once and only after a successful
 * registration.
 */
using System.Runtime.InteropServices;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.WaveLink.AppLogic.Models;
using Microsoft.Extensions.Logging;
using Windows.Win32.Foundation;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.Services.AppRouting;

/// <inheritdoc />
internal class AudioDeviceSession : IAudioDeviceSession, IAudioSessionEvents
{
    private readonly IAudioSessionControl _sessionControl;
    private readonly ILogger<AudioDeviceSession> _log;
    /// <summary>
    /// True only while a registration is in place. It is cleared atomically just before
    /// unregistering.
    /// </summary>
    private bool _isAudioSessionNotificationRegistered;
    /// <summary>
    /// Shared by Dispose and OnSessionDisconnected. It is read through Volatile and flipped through
    /// Interlocked because callbacks and Dispose can run on different threads.
    /// </summary>
    private bool _isDisposed;

    /// <summary>
    /// Initializes a new instance of the <see cref="AudioDeviceSession"/> class.
    /// </summary>
    /// <param name="device">The audio device this session is on.</param>
    /// <param name="sessionControl">The audio session control interface.</param>
    /// <param name="appInfo">Information about the app using this session.</param>
    /// <param name="processId">The process ID of the app.</param>
    /// <param name="state">The current state of the session.</param>
    /// <param name="log">The logger instance.</param>
    public AudioDeviceSession(IMMAudioDeviceModel device, IAudioSessionControl sessionControl, AppInfo appInfo, uint processId,
                              AudioSessionState state, ILogger<AudioDeviceSession> log)
    {
        ArgumentNullException.ThrowIfNull(device);
        ArgumentNullException.ThrowIfNull(sessionControl);
        ArgumentNullException.ThrowIfNull(appInfo);

        Device = device;
        ProcessId = processId;
        AppInfo = appInfo;
        State = state;
        _log = log;
        _sessionControl = sessionControl;

        // A failed registration is logged rather than thrown. The object still works, but it gets
        // no state or disconnect callbacks, so State keeps the value passed in.
        try
        {
            _sessionControl.RegisterAudioSessionNotification(this);
            _isAudioSessionNotificationRegistered = true;
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to register audio session notification for process {ProcessId} ({AppName})", processId, appInfo.DisplayName);
        }

        // This handler is removed again either in Dispose or on disconnect, whichever runs first.
        Device.FriendlyNameChanged += OnDeviceFriendlyNameChanged;
    }

    #region IAudioDeviceSession Implementation

    /// <inheritdoc />
    public IMMAudioDeviceModel Device { get; }

    /// <inheritdoc />
    public AppInfo AppInfo { get; }

    /// <inheritdoc />
    public uint ProcessId { get; }

    /// <inheritdoc />
    public AudioSessionState State { get; private set; }

    private bool IsDisposed => Volatile.Read(ref _isDisposed);

    /// <inheritdoc />
    public event EventHandler<AudioSessionState>? SessionStateChanged;

    /// <inheritdoc />
    public event EventHandler<AudioSessionDisconnectReason>? SessionDisconnected;

    /// <inheritdoc />
    public void Dispose()
    {
        // Exchange returns the previous value, so only the first of Dispose and
        // OnSessionDisconnected gets past this check.
        if (Interlocked.Exchange(ref _isDisposed, true))
        {
            return;
        }

        Device.FriendlyNameChanged -= OnDeviceFriendlyNameChanged;
        UnregisterAudioSessionNotification("dispose");
    }

    #endregion

    #region IAudioSessionEvents Implementation

    /// <inheritdoc />
    public void OnStateChanged(AudioSessionState newState)
    {
        // Callbacks arriving after teardown are dropped, so subscribers of a finished session see
        // no further state changes.
        if (IsDisposed)
        {
            return;
        }

        State = newState;
        SessionStateChanged?.Invoke(this, newState);
    }

    /// <inheritdoc />
    public void OnSessionDisconnected(AudioSessionDisconnectReason disconnectReason)
    {
        // Sets the same flag as Dispose, so a later Dispose returns at once. The unregistering
        // must therefore be started here.
        if (Interlocked.Exchange(ref _isDisposed, true))
        {
            return;
        }

        Device.FriendlyNameChanged -= OnDeviceFriendlyNameChanged;
        SessionDisconnected?.Invoke(this, disconnectReason);

        // Unregistering is queued to the thread pool, so it runs outside this callback. The
        // registered flag keeps it from running a second time.
        _ = Task.Run(() => UnregisterAudioSessionNotification("session disconnect"));
    }

    /// <inheritdoc />
    public unsafe void OnDisplayNameChanged(PCWSTR NewDisplayName, Guid* EventContext)
    {
    }

    /// <inheritdoc />
    public unsafe void OnIconPathChanged(PCWSTR NewIconPath, Guid* EventContext)
    {
    }

    /// <inheritdoc />
    public unsafe void OnSimpleVolumeChanged(float NewVolume, BOOL NewMute, Guid* EventContext)
    {
    }

    /// <inheritdoc />
    public unsafe void OnChannelVolumeChanged(uint ChannelCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] float[] NewChannelVolumeArray, uint ChangedChannel, Guid* EventContext)
    {
    }

    /// <inheritdoc />
    public unsafe void OnGroupingParamChanged(Guid* NewGroupingParam, Guid* EventContext)
    {
    }

    #endregion

    /// <summary>
    /// Exchange clears the flag and returns its old value. The unregister call therefore runs at
    /// most once, and never if registration failed. Errors are logged together with the reason.
    /// </summary>
    private void UnregisterAudioSessionNotification(string reason)
    {
        if (!Interlocked.Exchange(ref _isAudioSessionNotificationRegistered, false))
        {
            return;
        }

        try
        {
            _sessionControl.UnregisterAudioSessionNotification(this);
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to unregister audio session notification for process {ProcessId} ({AppName}) during {Reason}", ProcessId, AppInfo.DisplayName, reason);
        }
    }

    /// <summary>
    /// Only logs the rename; the session's own state is not touched.
    /// </summary>
    private void OnDeviceFriendlyNameChanged(object? sender, string newFriendlyName)
    {
        _log.LogInformation(
            "Device friendly name changed from '{OldFriendlyName}' to '{NewFriendlyName}' for audio session of process {ProcessId} ({AppName})",
            Device.FriendlyName,
            newFriendlyName,
            ProcessId,
            AppInfo.ProcessName);
    }
}
