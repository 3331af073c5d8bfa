using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Media.Audio;
using Windows.Win32.System.Com.StructuredStorage;

namespace Obvoto.Prompter.Services.AudioCapture;

/// <summary>
/// Captures audio from an input device through WASAPI.
/// </summary>
/// <remarks>
/// All WASAPI work on a running stream happens on a dedicated MTA thread: initializing the client, obtaining its capture interface,
/// registering for session notifications, and pulling packets. The read loop blocks for data, so it needs a thread of its own.
///
/// The client is activated through <c>ActivateAudioInterfaceAsync</c>. Its completion handler and the session notifications are called
/// on audio system threads and only complete task sources.
///
/// Every interface the capture thread obtains, including the activated client, is released when the thread exits.
/// </remarks>
internal sealed partial class AudioCaptureService : IAudioCaptureService, IDisposable
{
	/// <summary>
	/// Converted with Ticks, which are 100-ns units as Initialize expects: 2 s is 20,000,000.
	/// </summary>
	private static readonly TimeSpan _bufferDuration = TimeSpan.FromSeconds(2);
	/// <summary>
	/// Bounds how long a stop goes unnoticed when the engine stops signalling the buffer event.
	/// </summary>
	private static readonly TimeSpan _bufferWaitTimeout = TimeSpan.FromMilliseconds(100);
	/// <summary>
	/// The capture thread blocks up to this long before reporting a failure.
	/// </summary>
	private static readonly TimeSpan _disconnectReasonTimeout = TimeSpan.FromMilliseconds(250);
	private readonly ILogger<AudioCaptureService> logger;
	/// <summary>
	/// Guards _session and _disposed; held only briefly and never across an await.
	/// </summary>
	private readonly Lock _lifecycleGate = new();

	private CaptureSession? _session;
	private bool _disposed;

	public AudioCaptureService(
		ILogger<AudioCaptureService> logger)
	{
		this.logger = logger;
	}

	public event EventHandler<AudioFrameEventArgs>? FrameAvailable;
	public event EventHandler<AudioCaptureErrorEventArgs>? CaptureError;

	public bool IsCapturing
	{
		get
		{
			using (this._lifecycleGate.EnterScope())
			{
				return this._session != null;
			}
		}
	}

	public async Task<AudioCaptureStartResult> StartCaptureAsync(string deviceId, AudioCaptureSettings? settings = null)
	{
		var captureSettings = settings ?? AudioCaptureSettings.Default;
		// Nothing runs until StartAsync, so building it outside the lock costs nothing if the
		// service is disposed.
		var session = new CaptureSession(this, deviceId, captureSettings);

		CaptureSession? previousSession;
		using (this._lifecycleGate.EnterScope())
		{
			ObjectDisposedException.ThrowIf(this._disposed, this);

			// Swapped under the lock so a concurrent stop, dispose or failure report acts on the
			// new session.
			previousSession = this._session;
			this._session = session;
		}

		if (previousSession is not null) 
		{
			this.LogStoppingPreviousCapture();
			// The new client is activated only after the previous thread has exited and released
			// its interfaces.
			await previousSession.StopAsync();
		}

		var result = await session.StartAsync();

		// A failed session is dropped, unless a concurrent start has already replaced it.
		bool disposed;
		using (this._lifecycleGate.EnterScope())
		{
			disposed = this._disposed;
			if (result != AudioCaptureStartResult.Started && ReferenceEquals(this._session, session))
			{
				this._session = null;
			}
		}

		if (result != AudioCaptureStartResult.Started)
		{
			return result;
		}

		// Dispose has already cleared the session and asked its thread to stop, so a started
		// stream is not reported.
		if (disposed)
		{
			return AudioCaptureStartResult.Failed;
		}

		this.LogCaptureStarted(deviceId, captureSettings.SampleRate, captureSettings.ChannelCount);

		return result;
	}

	public async Task StopCaptureAsync()
	{
		CaptureSession? session;
		using (this._lifecycleGate.EnterScope())
		{
			session = this._session;
			this._session = null;
		}
		// Stopping when nothing is capturing is a no-op.
		if (session is null)
		{
			return;
		}

		// Completes once the thread has released everything, or at once if start failed before any
		// thread ran.
		await session.StopAsync();

		this.LogCaptureStopped();
	}

	/// <remarks>
	/// The capture thread is asked to stop but isn't waited on; it releases its audio interfaces when it exits.
	/// </remarks>
	public void Dispose()
	{
		CaptureSession? session;
		using (this._lifecycleGate.EnterScope())
		{
			if (this._disposed)
			{
				return;
			}
			this._disposed = true;

			session = this._session;
			this._session = null;
		}

		// The thread notices within _bufferWaitTimeout and releases its interfaces itself.
		session?.RequestStop();
	}

	/// <summary>
	/// Maps a failure to start capture on the WASAPI side into a result.
	/// </summary>
	internal static AudioCaptureStartResult ToStartResult(int hresult)
	{
		var code = (Windows.Win32.Foundation.HRESULT)hresult;
		if (code == Windows.Win32.Native.AUDCLNT_E_DEVICE_IN_USE)
		{
			return AudioCaptureStartResult.DeviceInUse;
		}

		// A missing or unplugged device surfaces as any of these, depending on where activation noticed it.
		if (code == Windows.Win32.Foundation.HRESULT.AUDCLNT_E_DEVICE_INVALIDATED
			|| code == Windows.Win32.Native.AUDCLNT_E_ENDPOINT_CREATE_FAILED
			|| code == Windows.Win32.PInvoke.HRESULT_FROM_WIN32(Windows.Win32.Foundation.WIN32_ERROR.ERROR_FILE_NOT_FOUND)
			|| code == Windows.Win32.PInvoke.HRESULT_FROM_WIN32(Windows.Win32.Foundation.WIN32_ERROR.ERROR_DEVICE_NOT_CONNECTED)
			|| code == Windows.Win32.PInvoke.HRESULT_FROM_WIN32(Windows.Win32.Foundation.WIN32_ERROR.ERROR_NOT_FOUND))
		{
			return AudioCaptureStartResult.DeviceNotFound;
		}

		if (code == Windows.Win32.Foundation.HRESULT.E_ACCESSDENIED)
		{
			return AudioCaptureStartResult.AccessDenied;
		}

		// Any other HRESULT, including success codes, maps to Failed.
		return AudioCaptureStartResult.Failed;
	}

	/// <summary>
	/// Classifies a capture run that ended badly.
	/// </summary>
	/// <remarks>
	/// The disconnect reason, when Windows reported one, decides; without it, only an invalidated device counts as disconnected.
	/// </remarks>
	internal static AudioCaptureFailureReason ToFailureReason(int hresult, AudioSessionDisconnectReason? disconnectReason) =>
		disconnectReason switch
		{
			AudioSessionDisconnectReason.DisconnectReasonDeviceRemoval => AudioCaptureFailureReason.Disconnected,
			AudioSessionDisconnectReason.DisconnectReasonFormatChanged
				=> AudioCaptureFailureReason.FormatChanged,
			AudioSessionDisconnectReason.DisconnectReasonExclusiveModeOverride => AudioCaptureFailureReason.TakenOver,
			null when hresult == (int)Windows.Win32.Foundation.HRESULT.AUDCLNT_E_DEVICE_INVALIDATED
				=> AudioCaptureFailureReason.Disconnected,
			_ => AudioCaptureFailureReason.Failed,
		};

	/// <summary>
	/// Maps a failure to start capture to its result, logging it.
	/// </summary>
	private AudioCaptureStartResult ReportStartFailure(Exception exception, string deviceId)
	{
		// Exceptions built from an HRESULT carry it in HResult, which is what gets classified.
		var result = ToStartResult(exception.HResult);

		this.LogStartFailed(exception, deviceId, result, exception.HResult);

		return result;
	}

	private void OnFrame(AudioFrameEventArgs frame)
	{
		try
		{
			// Runs synchronously on the capture thread; a slow handler delays draining the
			// engine's buffer.
			this.FrameAvailable?.Invoke(this, frame);
		}
		catch (Exception ex)
		{
			// The capture thread must survive a handler throwing.
			this.LogFrameHandlerFailed(ex);
		}
	}

	private void OnSessionFailed(CaptureSession session, Exception exception, AudioSessionDisconnectReason? disconnectReason)
	{
		using (this._lifecycleGate.EnterScope())
		{
			// Only the current session reports, so a stopped or replaced one stays silent.
			if (!ReferenceEquals(this._session, session))
			{
				return; // Already superseded or stopped before the failure was reported.
			}
			// Cleared before the event, so handlers already see IsCapturing as false.
			this._session = null;
		}

		var reason = ToFailureReason(exception.HResult, disconnectReason);
		this.LogCaptureFailed(exception, reason, exception.HResult, disconnectReason?.ToString() ?? "none");
		// Raised on the capture thread, outside the lock.
		this.CaptureError?.Invoke(this, new AudioCaptureErrorEventArgs(reason, exception.HResult));
	}

	private sealed class CaptureSession
	{
		private const ushort _bitsPerSample = 32; // Float.

		private readonly AudioCaptureService owner;
		private readonly string deviceId;
		private readonly AudioCaptureSettings settings;
		/// <summary>
		/// These sources complete on the capture thread and audio system threads; asynchronous
		/// continuations keep awaiters from running inline there.
		/// </summary>
		private readonly TaskCompletionSource<AudioCaptureStartResult> _started = new(TaskCreationOptions.RunContinuationsAsynchronously);
		private readonly TaskCompletionSource _finished = new(TaskCreationOptions.RunContinuationsAsynchronously);
		/// <summary>
		/// TrySetResult keeps the first reason delivered.
		/// </summary>
		private readonly TaskCompletionSource<AudioSessionDisconnectReason> _disconnected = new(TaskCreationOptions.RunContinuationsAsynchronously);
		private readonly uint _bytesPerFrame;

		// Volatile so the capture thread sees a stop requested from another thread.
		private volatile bool _stopRequested;
		/// <summary>
		/// The first packet after start may carry the discontinuity flag; it isn't counted as a gap.
		/// </summary>
		private bool _isFirstPacket;
		/// <summary>
		/// Number of gaps the engine reported in the stream, logged when the session ends.
		/// </summary>
		private int _discontinuities;

		public CaptureSession(AudioCaptureService owner, string deviceId, AudioCaptureSettings settings)
		{
			this.owner = owner;
			this.deviceId = deviceId;
			this.settings = settings;
			// Four bytes per float sample; stereo gives 2 × 4 = 8 bytes per frame.
			this._bytesPerFrame = settings.ChannelCount * (_bitsPerSample / 8);
			this._isFirstPacket = true;
		}

		/// <summary>
		/// Activates the client, starts the capture thread and waits for it to report whether the stream started.
		/// </summary>
		public async Task<AudioCaptureStartResult> StartAsync()
		{
			IAudioClient audioClient;
			try
			{
				audioClient = await this.ActivateAsync();
			}
			catch (Exception ex)
			{
				this._finished.TrySetResult(); // Nothing is running that a later stop could wait on.
				return this.owner.ReportStartFailure(ex, this.deviceId);
			}

			// A stop arrived during activation; StopAsync is waiting on _finished.
			if (this._stopRequested)
			{
				// Stopped while activating: release the client this attempt owns.
				Release(audioClient);
				this._finished.TrySetResult();
				return AudioCaptureStartResult.Failed;
			}

			// Ownership of audioClient passes to Run, which releases it.
			var thread = new Thread(() => this.Run(audioClient))
			{
				IsBackground = true,
				Name = "Audio capture",
			};
			// The apartment can only be set before the thread starts.
			thread.SetApartmentState(ApartmentState.MTA);
			thread.Start();

			// Run always completes this, with Failed at the latest from its finally.
			return await this._started.Task;
		}

		/// <summary>
		/// Ask the thread to exit. Safe from any thread, never blocks.
		/// </summary>
		public void RequestStop() => this._stopRequested = true;

		/// <summary>
		/// Ask the thread to exit and wait for it to finish.
		/// </summary>
		public Task StopAsync()
		{
			this.RequestStop();
			return this._finished.Task;
		}

		/// <summary>
		/// Activates the audio client for the device.
		/// </summary>
		/// <remarks>
		/// Awaits the OS completion handler and propagates its HRESULT; [ReportStartFailure(Exception, string)] classifies it.
		/// </remarks>
		private async Task<IAudioClient> ActivateAsync()
		{
			var completion = new ActivationCompletion();
			// An immediate failure throws here; a later one arrives through the completion
			// handler.
			Windows.Win32.Native.ActivateAudioInterfaceAsync(
				this.deviceId,
				typeof(IAudioClient).GUID,
				default(PROPVARIANT),
				completion,
				out var operation)
				.ThrowOnFailure();

			try
			{
				return await completion.Activated;
			}
			finally
			{
				// Released whether activation succeeded or failed.
				Release(operation);
			}
		}

		/// <summary>
		/// Runs the stream on the dedicated MTA thread and pulls its packets until a stop is requested or the stream fails.
		/// </summary>
		/// <remarks>
		/// Takes ownership of <paramref name="audioClient"/>: it and the interfaces obtained from it are released in the
		/// <see langword="finally"/>.
		/// </remarks>
		private void Run(IAudioClient audioClient)
		{
			IAudioCaptureClient? captureClient = null;
			IAudioSessionControl? sessionControl = null;
			var sessionEvents = new SessionEvents(reason => this._disconnected.TrySetResult(reason));
			// Disposed after the finally below, so the handle stays valid until the client is
			// stopped and released.
			using var bufferReady = new AutoResetEvent(false);
			// Separates start failures, answered to StartAsync, from failures of a running stream.
			var started = false;

			try
			{
				// Must precede Initialize; the capture client and session control can only be
				// obtained after it.
				this.SetSpeechCategory(audioClient);
				this.Initialize(audioClient);
				captureClient = GetCaptureClient(audioClient);
				sessionControl = this.WatchSession(audioClient, sessionEvents);

				// Event-driven mode needs the handle set after Initialize and before Start.
				audioClient.SetEventHandle(new HANDLE(bufferReady.SafeWaitHandle.DangerousGetHandle()));
				audioClient.Start();
				started = true;
				// StartAsync returns now while this thread keeps capturing.
				this._started.TrySetResult(AudioCaptureStartResult.Started);

				this.Capture(captureClient, bufferReady);
			}
			catch (Exception ex) when (!started)
			{
				// Failed before the stream started: report why to the waiting start.
				this._started.TrySetResult(this.owner.ReportStartFailure(ex, this.deviceId));
			}
			catch (Exception ex)
			{
				// The stream failed while running; unless a stop was requested, report it.
				if (!this._stopRequested)
				{
					// Blocks this thread up to _disconnectReasonTimeout before the error event is
					// raised.
					this.owner.OnSessionFailed(this, ex, this.WaitForDisconnectReason(ex.HResult));
				}
			}
			finally
			{
				// Stop is called only on a stream whose Start succeeded.
				if (started)
				{
					try
					{
						audioClient.Stop();
					}
					catch (Exception ex)
					{
						this.owner.LogStopFailed(ex);
					}
				}
				if (this._discontinuities > 0)
				{
					this.owner.LogDiscontinuities(this._discontinuities);
				}
				if (sessionControl is not null)
				{
					try
					{
						sessionControl.UnregisterAudioSessionNotification(sessionEvents);
					}
					catch (Exception ex)
					{
						this.owner.LogSessionEventsUnregisterFailed(ex);
					}
				}
				// Interfaces obtained from the client are released before the client itself;
				// Release ignores null.
				Release(sessionControl);
				Release(captureClient);
				Release(audioClient);
				// No-op if already answered; otherwise a waiting StartAsync gets Failed instead of
				// hanging.
				this._started.TrySetResult(AudioCaptureStartResult.Failed);
				// Last, so StopAsync returns only after every interface is released.
				this._finished.TrySetResult();
			}
		}

		/// <summary>
		/// Asks the client for its capture interface.
		/// </summary>
		private static IAudioCaptureClient GetCaptureClient(IAudioClient audioClient) => GetService<IAudioCaptureClient>(audioClient);

		private static unsafe T GetService<T>(IAudioClient audioClient)
			where T : class
		{
			var iid = typeof(T).GUID;
			void* ppv;
			audioClient.GetService(&iid, out ppv);

			try
			{
				// The wrapper takes a reference of its own, which makes the release below correct.
				return (T)Marshal.GetObjectForIUnknown((nint)ppv);
			}
			finally
			{
				// Release the reference GetService added, so the wrapper is its sole owner from here on.
				Marshal.Release((nint)ppv);
			}
		}

		/// <summary>
		/// Registers for session notifications, the only source of the reason a stream was disconnected.
		/// </summary>
		private IAudioSessionControl? WatchSession(IAudioClient audioClient, SessionEvents sessionEvents)
		{
			IAudioSessionControl? sessionControl = null;

			try
			{
				sessionControl = GetService<IAudioSessionControl>(audioClient);
				sessionControl.RegisterAudioSessionNotification(sessionEvents);
				return sessionControl;
			}
			catch (Exception ex)
			{
				// Without the registration, a capture failure has no reason attached and resolves to the less informative class.
				this.owner.LogSessionEventsUnavailable(ex);
				// A session control obtained before registration failed is still released.
				Release(sessionControl);

				return null;
			}
		}

		/// <summary>
		/// Waits until the disconnect reason is delivered, for a bounded time.
		/// </summary>
		private AudioSessionDisconnectReason? WaitForDisconnectReason(int hresult)
		{
			// Only an invalidated device comes with a reason, delivered on another thread and possibly
			// after the failure surfaced here: wait briefly for it.
			if (hresult == (int)Windows.Win32.Foundation.HRESULT.AUDCLNT_E_DEVICE_INVALIDATED)
			{
				// The timeout result is ignored; the check below decides.
				_ = this._disconnected.Task.Wait(_disconnectReasonTimeout);
			}

			// A reason already delivered is used even for other HRESULTs.
			return this._disconnected.Task.IsCompletedSuccessfully ? this._disconnected.Task.Result : null;
		}

		/// <summary>
		/// Optional: categorizes the client's stream as speech, so the engine applies its own voice processing.
		/// </summary>
		/// <remarks>
		/// Set before <see cref="IAudioClient.Initialize"/>;
		/// after that call it fails.
		/// 
		/// A failure here costs nothing but the logged warning.
		/// </remarks>
		private unsafe void SetSpeechCategory(IAudioClient audioClient)
		{
			try
			{
				// The cast queries for IAudioClient2; without it the warning is logged with no
				// exception.
				if (audioClient is not IAudioClient2 audioClient2)
				{
					this.owner.LogSpeechCategoryFailed(null);
					return;
				}

				// cbSize must hold the structure's size for the call to accept it.
				var properties = new AudioClientProperties
				{
					cbSize = (uint)sizeof(AudioClientProperties),
					eCategory = AUDIO_STREAM_CATEGORY.AudioCategory_Speech,
				};

				audioClient2.SetClientProperties(&properties);
			}
			catch (Exception ex)
			{
				this.owner.LogSpeechCategoryFailed(ex);
			}
		}

		/// <summary>
		/// Opens the <see cref="AudioCaptureSettings"/> format stream, event-driven and auto-converted.
		/// </summary>
		private unsafe void Initialize(IAudioClient audioClient)
		{
			// For 48,000 Hz stereo: nBlockAlign 8, nAvgBytesPerSec 48,000 × 8 = 384,000.
			var format = new WAVEFORMATEX
			{
				wFormatTag = 3, // `WAVE_FORMAT_IEEE_FLOAT`
				nChannels = (ushort)this.settings.ChannelCount,
				nSamplesPerSec = this.settings.SampleRate,
				wBitsPerSample = _bitsPerSample,
				nBlockAlign = (ushort)this._bytesPerFrame,
				nAvgBytesPerSec = this.settings.SampleRate * this._bytesPerFrame,
				cbSize = 0,
			};

			// Shared mode with conversion lets the engine resample from its mix format to the
			// requested rate and channels; periodicity must be 0 in shared mode.
			audioClient.Initialize(
				AUDCLNT_SHAREMODE.AUDCLNT_SHAREMODE_SHARED,
				Windows.Win32.Native.AUDCLNT_STREAMFLAGS_AUTOCONVERTPCM
				| Windows.Win32.Native.AUDCLNT_STREAMFLAGS_SRC_DEFAULT_QUALITY
				| Windows.Win32.Native.AUDCLNT_STREAMFLAGS_EVENTCALLBACK,
				_bufferDuration.Ticks,
				0,
				&format,
				null);

			// The engine may adjust the requested size, so read it back and log it.
			audioClient.GetBufferSize(out var frames);
			// Integer math truncates: 96,000 frames at 48,000 Hz gives 2,000 ms.
			this.owner.LogBufferSize(frames, frames * 1000 / this.settings.SampleRate);
		}

		/// <summary>
		/// Waits each period for the engine to signal the event handle, then drains the packets it made available.
		/// </summary>
		private void Capture(IAudioCaptureClient captureClient, AutoResetEvent bufferReady)
		{
			while (!this._stopRequested)
			{
				// A timeout just falls through to reading, which finds nothing pending or drains
				// what is there.
				_ = bufferReady.WaitOne(_bufferWaitTimeout);
				// Checked again so a stop requested during the wait does not read another batch.
				if (this._stopRequested)
				{
					return;
				}

				this.ReadPackets(captureClient);
			}
		}

		/// <summary>
		/// Copies every pending packet out of the client's buffer, releasing each back before asking for the next.
		/// </summary>
		/// <remarks>
		/// Samples are floats since the initialization asked for IEEE float, so a packet is its frame count times 4 x channels.
		///
		/// The frame's offset is the packet's device position, in frames since the stream started, converted to time.
		///
		/// Packets flagged `SILENT` are delivered as zeros; packets reporting `DATA_DISCONTINUITY` are counted.
		/// </remarks>
		private unsafe void ReadPackets(IAudioCaptureClient captureClient)
		{
			captureClient.GetNextPacketSize(out var framesInPacket);
			while (framesInPacket > 0 && !this._stopRequested)
			{
				byte* buffer;
				ulong devicePosition;
				// devicePosition counts frames; the QPC position is not requested.
				captureClient.GetBuffer(&buffer, out var framesRead, out var flags, &devicePosition, null);

				byte[] data;
				try
				{
					// An oversized count throws OverflowException inside the try, so the buffer is
					// still released and the run ends as a failure.
					data = new byte[checked((int)(framesRead * this._bytesPerFrame))];
					// A silent packet's buffer content is not copied; the new array is already
					// zeros.
					if ((flags & (uint)_AUDCLNT_BUFFERFLAGS.AUDCLNT_BUFFERFLAGS_SILENT) == 0)
					{
						// Copied before ReleaseBuffer, after which the pointer is invalid.
						new ReadOnlySpan<byte>(buffer, data.Length).CopyTo(data);
					}
					if ((flags & (uint)_AUDCLNT_BUFFERFLAGS.AUDCLNT_BUFFERFLAGS_DATA_DISCONTINUITY) != 0 && !this._isFirstPacket)
					{
						// The packet right after the stream starts has nothing before it to have a gap from.
						this._discontinuities++;
					}
					this._isFirstPacket = false;
				}
				finally
				{
					// Must release exactly the frames GetBuffer returned before the next
					// GetBuffer.
					captureClient.ReleaseBuffer(framesRead);
				}

				// 96,000 frames at 48,000 Hz gives an offset of 2 s.
				var offset = TimeSpan.FromSeconds((double)devicePosition / this.settings.SampleRate);
				// Raised after the buffer is released, with a fresh array per packet, so handlers
				// may keep the data.
				this.owner.OnFrame(new AudioFrameEventArgs(data, this.settings, offset));

				captureClient.GetNextPacketSize(out framesInPacket);
			}
		}

		private static void Release(object? comObject)
		{
			if (comObject is not null && Marshal.IsComObject(comObject))
			{
				// Drops every reference the wrapper holds; the object must not be used afterwards.
				_ = Marshal.FinalReleaseComObject(comObject);
			}
		}
	}

	/// <summary>
	/// The <c>IAudioSessionEvents</c> sink: passes on the reason the session was disconnected.
	/// </summary>
	/// <remarks>
	/// Only <c>OnSessionDisconnected</c> is acted on; the rest are empty. The callbacks arrive on the audio system's own thread.
	/// </remarks>
	private sealed class SessionEvents(Action<AudioSessionDisconnectReason> onDisconnected) : IAudioSessionEvents
	{
		/// <summary>
		/// Runs on an audio system thread and only completes a task source.
		/// </summary>
		public void OnSessionDisconnected(AudioSessionDisconnectReason DisconnectReason) => onDisconnected(DisconnectReason);

		public unsafe void OnDisplayNameChanged(PCWSTR NewDisplayName, Guid* EventContext) { }

		public unsafe void OnIconPathChanged(PCWSTR NewIconPath, Guid* EventContext) { }

		public unsafe void OnSimpleVolumeChanged(float NewVolume, BOOL NewMute, Guid* EventContext) { }

		public unsafe void OnChannelVolumeChanged(uint ChannelCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] float[] NewChannelVolumeArray, uint ChangedChannel, Guid* EventContext) { }

		public unsafe void OnGroupingParamChanged(Guid* NewGroupingParam, Guid* EventContext) { }

		public void OnStateChanged(AudioSessionState NewState) { }
	}

	/// <summary>
	/// COM callback object that turns the audio interface activation into a <see cref="Task{TResult}"/>.
	/// </summary>
	/// <remarks>
	/// <c>ActivateCompleted</c> is invoked by the audio system on its own worker thread, so it only sets the completion source and lets
	/// the awaiter continue wherever it lands.
	/// </remarks>
	private sealed class ActivationCompletion : IActivateAudioInterfaceCompletionHandler
	{
		private readonly TaskCompletionSource<IAudioClient> _completion = new(TaskCreationOptions.RunContinuationsAsynchronously);

		public Task<IAudioClient> Activated => this._completion.Task;

		public void ActivateCompleted(IActivateAudioInterfaceAsyncOperation operation)
		{
			try
			{
				operation.GetActivateResult(out var hr, out var activatedInterface);
				if (hr.Failed)
				{
					// The exception's HResult is hr, which ToStartResult classifies.
					this._completion.TrySetException(Marshal.GetExceptionForHR(hr.Value)!);
				}
				else if (activatedInterface is IAudioClient client)
				{
					this._completion.TrySetResult(client);
				}
				else
				{
					this._completion.TrySetException(new InvalidCastException("The activated audio interface is not an IAudioClient"));
				}
			}
			catch (Exception ex)
			{
				// Nothing escapes into the audio system's callback, and the awaiter always
				// completes.
				this._completion.TrySetException(ex);
			}
		}
	}
}
