/*
 * Keeps one audio/video controller per video device, each resolved from its own
 * dependency-injection scope and registered with the session registry while it lives. The selected
 * device is initialized right away, and every other device is queued for background
 * initialization, with at most four running at a time. Initializing, removing or stopping a device
 * first enters an operation, which counts in-flight work and hands out a mutex for that device, so
 * that work on one device runs one step at a time. Dispose closes admission and cancels both token
 * sources, then tears everything down asynchronously once counted operations and queued runs
 * finish. One lock guards all dictionaries, flags and the counter, and no await happens while it
 * is held.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using Obvoto.BaseClasses;
using Obvoto.BaseClasses.Core;
using Obvoto.EventTracking;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Services;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using Obvoto.Studio.Common.ViewModels.AudioDevice;
namespace Obvoto.Studio.ViewModels;

internal sealed class DeviceSessionCoordinator : IDisposable
{
	private readonly IServiceScopeFactory _scopeFactory;
	private readonly IDeviceSessionRegistry _sessionRegistry;
	private readonly Microsoft.Extensions.Logging.ILogger _log;
	/// <summary>
	/// Callbacks from the owner; _isDisposing is called while _stateLock is held in some paths, so
	/// it must not take locks that could wait on this coordinator.
	/// </summary>
	private readonly Func<VideoDeviceViewModel, bool> _isDeviceAvailable;
	private readonly Func<VideoDeviceViewModel, AudioDeviceViewModel?> _resolveAudioDevice;
	private readonly Func<bool> _canInitialize;
	private readonly Func<bool> _isDisposing;
	/// <summary>
	/// Guards the four dictionaries, _inFlightOperations, _operationsDrained and both shutdown
	/// flags.
	/// </summary>
	private readonly Lock _stateLock = new();
	private readonly Dictionary<VideoDeviceViewModel, AudioVideoControllerViewModel> _controllers = new();
	private readonly Dictionary<VideoDeviceViewModel, IServiceScope> _controllerScopes = new();
	/// <summary>
	/// Per-device mutexes are created lazily in TryEnterOperation and are only removed and disposed
	/// during final teardown.
	/// </summary>
	private readonly Dictionary<VideoDeviceViewModel, AsyncMutex> _initializationLocks = new();
	private readonly SemaphoreSlim _backgroundInitializationGate = new(MaxConcurrentBackgroundInitializations, MaxConcurrentBackgroundInitializations);
	/// <summary>
	/// Cancelled by StopBackgroundInitializationAsync and by Dispose; it also feeds the
	/// selected-device initialization started by InitializeSelectedThenQueueRemainingAsync.
	/// </summary>
	private readonly CancellationTokenSource _backgroundInitializationCts = new();
	/// <summary>
	/// Cancelled only by Dispose and linked into every EnsureInitializedAsync call, so it also
	/// releases callers waiting on a device mutex.
	/// </summary>
	private readonly CancellationTokenSource _shutdownCts = new();
	/// <summary>
	/// An entry exists from queueing until its run ends, which lets QueueInitialization ignore
	/// duplicates and lets shutdown await the run.
	/// </summary>
	private readonly Dictionary<VideoDeviceViewModel, Task> _backgroundInitializationTasks = new();
	private int _inFlightOperations;
	/// <summary>
	/// Starts completed so a Dispose with no operation ever entered drains at once.
	/// </summary>
	private TaskCompletionSource _operationsDrained = CreateCompletedSource();
	private bool _shutdownAdmissionClosed;
	private bool _isDisposed;
	private const int MaxConcurrentBackgroundInitializations = 4;

	public DeviceSessionCoordinator(IServiceScopeFactory scopeFactory, IDeviceSessionRegistry sessionRegistry, Microsoft.Extensions.Logging.ILogger log, Func<VideoDeviceViewModel, bool> isDeviceAvailable, Func<VideoDeviceViewModel, AudioDeviceViewModel?> resolveAudioDevice, Func<bool> canInitialize, Func<bool> isDisposing)
	{
		_scopeFactory = scopeFactory;
		_sessionRegistry = sessionRegistry;
		_log = log;
		_isDeviceAvailable = isDeviceAvailable;
		_resolveAudioDevice = resolveAudioDevice;
		_canInitialize = canInitialize;
		_isDisposing = isDisposing;
	}

	/// <summary>
	/// Returns a snapshot array, so callers can await per controller while sessions are added or
	/// removed.
	/// </summary>
	public IReadOnlyCollection<AudioVideoControllerViewModel> Sessions
	{
		get
		{
			using (_stateLock.EnterScope())
			{
				return _controllers.Values.ToArray();
			}
		}
	}

	/// <summary>
	/// Uses double-checked creation: a fast lookup under the lock, slow scope and service
	/// resolution outside it, then a recheck before publishing.
	/// </summary>
	public AudioVideoControllerViewModel GetOrCreateSession(VideoDeviceViewModel videoDevice)
	{
		using (_stateLock.EnterScope())
		{
			ObjectDisposedException.ThrowIf(_isDisposed || _shutdownAdmissionClosed || _isDisposing(), this);
			if (_controllers.TryGetValue(videoDevice, out AudioVideoControllerViewModel? existing))
			{
				return existing;
			}
		}

		IServiceScope sessionScope = _scopeFactory.CreateScope();
		AudioVideoControllerViewModel controller;
		try
		{
			// The scope context gets the device before the controller is resolved from the same
			// scope.
			sessionScope.ServiceProvider.GetRequiredService<AudioVideoInfoScopeContext>().VideoDevice = videoDevice;
			controller = sessionScope.ServiceProvider.GetRequiredService<AudioVideoControllerViewModel>();
		}
		catch
		{
			sessionScope.Dispose();
			throw;
		}

		AudioVideoControllerViewModel? rejectedExisting = null;
		using (_stateLock.EnterScope())
		{
			// Another caller may have published a controller for this device, or shutdown may have
			// begun, while the lock was released.
			if (!_isDisposed && !_shutdownAdmissionClosed && !_isDisposing())
			{
				if (_controllers.TryGetValue(videoDevice, out AudioVideoControllerViewModel? existing))
				{
					rejectedExisting = existing;
				}
				else
				{
					_controllers.Add(videoDevice, controller);
					_controllerScopes.Add(videoDevice, sessionScope);
					_sessionRegistry.RegisterSession(controller);
					return controller;
				}
			}
		}

		{
			// The losing controller and its scope are discarded, and the caller receives the
			// winner, or ObjectDisposedException if shutdown won.
			controller.Dispose();
			sessionScope.Dispose();
			return rejectedExisting ?? throw new ObjectDisposedException(nameof(DeviceSessionCoordinator));
		}
	}

	/// <summary>
	/// The selected device starts initializing without the background gate, the rest are queued,
	/// and only the selected device's task is awaited; a null selection queues every device.
	/// </summary>
	public async Task InitializeSelectedThenQueueRemainingAsync(VideoDeviceViewModel? selectedDevice, IEnumerable<VideoDeviceViewModel> devices, Func<VideoDeviceViewModel?> getSelectedDevice)
	{
		if (_isDisposed || _shutdownAdmissionClosed || _isDisposing() || !_canInitialize())
		{
			return;
		}

		Task<MediaSessionInitializationResult>? selectedInitialization = selectedDevice is null ? null : EnsureInitializedAsync(selectedDevice, _backgroundInitializationCts.Token);
		foreach (var device in devices.Where(device => device != selectedDevice))
		{
			QueueInitialization(device, getSelectedDevice);
		}

		if (selectedInitialization is not null)
		{
			await selectedInitialization;
		}
	}

	public bool TryGetSession(VideoDeviceViewModel videoDevice, [NotNullWhen(true)] out AudioVideoControllerViewModel? controller)
	{
		using (_stateLock.EnterScope())
		{
			return _controllers.TryGetValue(videoDevice, out controller);
		}
	}

	/// <summary>
	/// The lease exits the operation count after the mutex guard and linked source are released,
	/// because using declarations dispose in reverse order. Shutdown yields Skipped, a device that
	/// did not come up yields Failed, and cancellation surfaces as OperationCanceledException.
	/// </summary>
	public async Task<MediaSessionInitializationResult> EnsureInitializedAsync(VideoDeviceViewModel videoDevice, CancellationToken cancellationToken = default, MediaCaptureMode? requestedMediaCaptureMode = null)
	{
		if (!TryEnterOperation(videoDevice, out AsyncMutex? initializationLock))
		{
			return MediaSessionInitializationResult.Skipped("The device is not available for initialization.");
		}

		using OperationLease operation = new(this);
		using CancellationTokenSource linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, _shutdownCts.Token);
		using var _ = await LockGuard.LockAsync(initializationLock, linkedCts.Token);

		linkedCts.Token.ThrowIfCancellationRequested();
		MediaSessionInitializationResult deviceResult = await EnsureDeviceInitializedCoreAsync(videoDevice, linkedCts.Token);
		if (!deviceResult.Succeeded)
		{
			return deviceResult;
		}

		linkedCts.Token.ThrowIfCancellationRequested();
		var audioDevice = _resolveAudioDevice(videoDevice);
		AudioVideoControllerViewModel controller;
		try
		{
			controller = GetOrCreateSession(videoDevice);
		}
		catch (ObjectDisposedException)
		{
			return MediaSessionInitializationResult.Skipped("The session coordinator is shutting down.");
		}

		// Background runs pass None so the session is created without starting media; a null mode
		// is passed through to the controller.
		if (requestedMediaCaptureMode == MediaCaptureMode.None)
		{
			return MediaSessionInitializationResult.Success();
		}

		return await controller.EnsureMediaSessionInitializedAsync(audioDevice, requestedMediaCaptureMode);
	}

	/// <summary>
	/// Video and audio initialization run concurrently, and devices already initialized are
	/// skipped. The token is not passed to InitializeAsync and is only checked after both finish.
	/// </summary>
	private async Task<MediaSessionInitializationResult> EnsureDeviceInitializedCoreAsync(VideoDeviceViewModel videoDevice, CancellationToken cancellationToken)
	{
		if (_isDisposed || _shutdownAdmissionClosed || _isDisposing() || !_canInitialize() || !_isDeviceAvailable(videoDevice))
		{
			return MediaSessionInitializationResult.Skipped("The device became unavailable during initialization.");
		}

		var audioDevice = _resolveAudioDevice(videoDevice);
		Task[] initializationTasks =
		[
			videoDevice.IsInitialized ? Task.CompletedTask : videoDevice.InitializeAsync(),
			audioDevice is not null && !audioDevice.IsInitialized ? audioDevice.InitializeAsync() : Task.CompletedTask
		];
		await Task.WhenAll(initializationTasks);
		cancellationToken.ThrowIfCancellationRequested();

		// Availability is checked again because the device may have been removed while its
		// initialization was awaited.
		if (!videoDevice.IsInitialized || !_isDeviceAvailable(videoDevice))
		{
			return MediaSessionInitializationResult.Failed("The video device did not initialize.");
		}

		return MediaSessionInitializationResult.Success();
	}

	public void QueueInitialization(VideoDeviceViewModel videoDevice, Func<VideoDeviceViewModel?> getSelectedDevice)
	{
		// Continuations run asynchronously so awaiters do not resume inline inside the finally
		// that completes this source.
		var taskCompletion = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
		using (_stateLock.EnterScope())
		{
			if (_isDisposed || _shutdownAdmissionClosed || _backgroundInitializationTasks.ContainsKey(videoDevice))
			{
				return;
			}

			// The placeholder is registered before the run starts so that a shutdown snapshot
			// taken in between still includes it.
			_backgroundInitializationTasks.Add(videoDevice, taskCompletion.Task);
		}

		// Fire-and-forget is acceptable here because InitializeQueuedSessionAsync catches every
		// exception and the finally always completes the placeholder.
		_ = RunQueuedInitializationAsync(videoDevice, getSelectedDevice, taskCompletion);
	}

	/// <summary>
	/// The device mutex keeps removal from interleaving with initialization of the same device. The
	/// controller is unregistered and uninitialized before it is disposed, and it is disposed
	/// before its scope.
	/// </summary>
	public async Task RemoveSessionAsync(VideoDeviceViewModel videoDevice)
	{
		if (!TryEnterOperation(videoDevice, out AsyncMutex? initializationLock))
		{
			return;
		}

		using OperationLease operation = new(this);
		using var _ = await LockGuard.LockAsync(initializationLock);

		AudioVideoControllerViewModel controller;
		IServiceScope? scope;
		using (_stateLock.EnterScope())
		{
			if (!_controllers.Remove(videoDevice, out controller!))
			{
				return;
			}

			_controllerScopes.Remove(videoDevice, out scope);
		}

		_sessionRegistry.UnregisterSession(controller);
		await controller.UninitializeAsync();
		controller.Dispose();
		scope?.Dispose();
	}

	/// <summary>
	/// Stops media but keeps controllers registered. Each using declaration is scoped to one loop
	/// pass, so continue still releases the lease and the mutex.
	/// </summary>
	public async Task UninitializeSessionsAsync(bool stopRecordings, RecordingStopReason recordingStopReason = RecordingStopReason.Unknown)
	{
		foreach (var controller in Sessions)
		{
			if (!TryEnterOperation(controller.VideoDevice, out AsyncMutex? initializationLock))
			{
				continue;
			}

			using OperationLease operation = new(this);
			using var _ = await LockGuard.LockAsync(initializationLock);
			using (_stateLock.EnterScope())
			{
				// Skips controllers removed or replaced since the snapshot was taken.
				if (!_controllers.TryGetValue(controller.VideoDevice, out AudioVideoControllerViewModel? current) || current != controller)
				{
					continue;
				}
			}

			if (stopRecordings)
			{
				await controller.SetIsRecordingAsync(false, recordingStopReason);
			}
			await controller.StopMediaSessionAsync();
		}
	}

	/// <summary>
	/// Recording is stopped before RemoveSessionAsync takes the device mutex.
	/// </summary>
	public async Task DisposeSessionsAsync(bool stopRecordings, RecordingStopReason recordingStopReason = RecordingStopReason.Unknown)
	{
		foreach (var controller in Sessions)
		{
			if (stopRecordings)
			{
				await controller.SetIsRecordingAsync(false, recordingStopReason);
			}
			await RemoveSessionAsync(controller.VideoDevice);
		}
	}

	public void UpdateAudioDevice(VideoDeviceViewModel videoDevice)
	{
		AudioVideoControllerViewModel? controller;
		using (_stateLock.EnterScope())
		{
			_controllers.TryGetValue(videoDevice, out controller);
		}

		var resolvedDevice = _resolveAudioDevice(videoDevice);
		if (!ShouldApplyLiveAudioDeviceUpdate(controller is not null, controller?.IsRecording ?? false, controller?.MediaCaptureMode ?? MediaCaptureMode.None, controller?.AudioDevice, resolvedDevice))
		{
			return;
		}

		controller!.UpdateAudioDevice(resolvedDevice);
	}

	/// <summary>
	/// The audio devices are compared as object, so this is a reference comparison. Example: a
	/// controller that is not recording, with mode not None and current A versus resolved B, gives
	/// true; the same instance gives false.
	/// </summary>
	internal static bool ShouldApplyLiveAudioDeviceUpdate(bool hasController, bool isRecording, MediaCaptureMode mediaCaptureMode, object? currentAudioDevice, object? resolvedAudioDevice)
		=> hasController && !isRecording && mediaCaptureMode != MediaCaptureMode.None && currentAudioDevice != resolvedAudioDevice;

	public void SetLoading(bool isLoading)
	{
		foreach (var controller in Sessions)
		{
			controller.IsLoading = isLoading;
		}
	}

	/// <summary>
	/// Placeholder tasks only ever receive TrySetResult, so WhenAll does not throw. The source is
	/// never replaced, so runs queued later end as cancelled at the gate wait.
	/// </summary>
	public async Task StopBackgroundInitializationAsync()
	{
		_backgroundInitializationCts.Cancel();

		Task[] tasks;
		using (_stateLock.EnterScope())
		{
			tasks = _backgroundInitializationTasks.Values.ToArray();
		}

		await Task.WhenAll(tasks);
	}

	/// <summary>
	/// A second call returns early. The drain task is captured at the moment admission closes, and
	/// TryEnterOperation refuses new entries after that, so it cannot be replaced. This method
	/// returns before sessions are disposed.
	/// </summary>
	public void Dispose()
	{
		Task operationsDrained;
		using (_stateLock.EnterScope())
		{
			if (_shutdownAdmissionClosed)
			{
				return;
			}

			_shutdownAdmissionClosed = true;
			_isDisposed = true;
			operationsDrained = _operationsDrained.Task;
		}

		_backgroundInitializationCts.Cancel();
		_shutdownCts.Cancel();
		_ = DisposeWhenOperationsCompleteAsync(operationsDrained);
	}

	private bool TryEnterOperation(VideoDeviceViewModel videoDevice, out AsyncMutex initializationLock)
	{
		using (_stateLock.EnterScope())
		{
			if (_shutdownAdmissionClosed || _isDisposed)
			{
				// Callers return as soon as this is false, so the null mutex is never used.
				initializationLock = null!;
				return false;
			}

			// Example: the count going from 0 to 1 installs a pending source, 1 to 2 keeps it, and
			// ExitOperation returning to 0 completes it.
			if (_inFlightOperations == 0)
			{
				_operationsDrained = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
			}
			_inFlightOperations++;

			if (!_initializationLocks.TryGetValue(videoDevice, out AsyncMutex? existingLock))
			{
				initializationLock = new AsyncMutex();
				_initializationLocks.Add(videoDevice, initializationLock);
				return true;
			}

			initializationLock = existingLock;
			return true;
		}
	}

	private void ExitOperation()
	{
		using (_stateLock.EnterScope())
		{
			_inFlightOperations--;
			if (_inFlightOperations == 0)
			{
				_operationsDrained.TrySetResult();
			}
		}
	}

	/// <summary>
	/// The try/finally starts after WaitAsync succeeds, so the gate is released only if it was
	/// acquired.
	/// </summary>
	private async Task InitializeQueuedSessionAsync(VideoDeviceViewModel videoDevice, Func<VideoDeviceViewModel?> getSelectedDevice)
	{
		try
		{
			await _backgroundInitializationGate.WaitAsync(_backgroundInitializationCts.Token);
			try
			{
				// Selection may change while a run waits at the gate, and the selected device is
				// left to the foreground path.
				if (_isDisposed || _shutdownAdmissionClosed || videoDevice == getSelectedDevice())
				{
					return;
				}

				_log.LogDebug("Background device initialization started for {DeviceName}", videoDevice.Name);
				var result = await EnsureInitializedAsync(
					videoDevice,
					_backgroundInitializationCts.Token,
					MediaCaptureMode.None);
				if (videoDevice == getSelectedDevice())
				{
					_log.LogDebug("Background device initialization yielded to selection for {DeviceName}", videoDevice.Name);
					return;
				}

				if (!result.Succeeded)
				{
					_log.LogDebug("Background device initialization did not complete for {DeviceName}: {Reason}", videoDevice.Name, result.Reason);
				}
			}
			finally
			{
				_backgroundInitializationGate.Release();
			}
		}
		catch (OperationCanceledException) when (_backgroundInitializationCts.IsCancellationRequested)
		{
			_log.LogDebug("Background device initialization cancelled for {DeviceName}", videoDevice.Name);
		}
		catch (Exception exception)
		{
			_log.LogWarning(exception, "Background device initialization failed for {DeviceName}", videoDevice.Name);
		}
	}

	private async Task RunQueuedInitializationAsync(VideoDeviceViewModel videoDevice, Func<VideoDeviceViewModel?> getSelectedDevice, TaskCompletionSource initializationCompletion)
	{
		try
		{
			await InitializeQueuedSessionAsync(videoDevice, getSelectedDevice);
		}
		finally
		{
			using (_stateLock.EnterScope())
			{
				_backgroundInitializationTasks.Remove(videoDevice);
			}

			initializationCompletion.TrySetResult();
		}
	}

	/// <summary>
	/// Nothing awaits this task, so failures are logged instead of thrown.
	/// </summary>
	private async Task DisposeWhenOperationsCompleteAsync(Task operationsDrained)
	{
		try
		{
			Task[] backgroundTasks;
			using (_stateLock.EnterScope())
			{
				// Admission is closed by now, so QueueInitialization cannot add entries after this
				// snapshot.
				backgroundTasks = _backgroundInitializationTasks.Values.ToArray();
			}

			await Task.WhenAll(operationsDrained, Task.WhenAll(backgroundTasks));

			AudioVideoControllerViewModel[] controllers;
			IServiceScope[] scopes;
			AsyncMutex[] initializationLocks;
			// Snapshot-and-clear happens under the lock, and disposal happens outside it.
			using (_stateLock.EnterScope())
			{
				controllers = _controllers.Values.ToArray();
				scopes = _controllerScopes.Values.ToArray();
				initializationLocks = _initializationLocks.Values.ToArray();
				_controllers.Clear();
				_controllerScopes.Clear();
				_initializationLocks.Clear();
				_backgroundInitializationTasks.Clear();
			}

			foreach (var controller in controllers)
			{
				_sessionRegistry.UnregisterSession(controller);
				controller.Dispose();
			}

			foreach (var scope in scopes)
			{
				scope.Dispose();
			}

			foreach (var initializationLock in initializationLocks)
			{
				initializationLock.Dispose();
			}
			// Token sources and the gate are disposed last, after every user of them has finished.
			_backgroundInitializationCts.Dispose();
			_shutdownCts.Dispose();
			_backgroundInitializationGate.Dispose();
		}
		catch (Exception exception)
		{
			_log.LogError(exception, "Failed to dispose device sessions after shutdown drain.");
		}
	}

	private static TaskCompletionSource CreateCompletedSource()
	{
		var source = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
		source.SetResult();
		return source;
	}

	/// <summary>
	/// Built only after TryEnterOperation returns true, so each ExitOperation matches one
	/// successful entry.
	/// </summary>
	private sealed class OperationLease(DeviceSessionCoordinator owner) : IDisposable
	{
		public void Dispose() => owner.ExitOperation();
	}
}
