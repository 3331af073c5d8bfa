/*
 * Connects WaveCast services to the in-app notification center. Build subscribes to the error
 * feed's report and clear callbacks and to the feedback-loop guard. Error callbacks are posted to
 * the dispatcher queue before they touch the notification center. The feedback-loop handler calls
 * it directly. The latest non-recommended-adapter notification is watched so that a close by the
 * user is acknowledged to the engine. The set of paused streams is kept between guard changes, so
 * only streams that newly start looping raise a notification.
 */
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.Notifications;

/// <summary>
/// Surfaces WaveCast adapter errors via the WaveLink notification center:
/// the no-recommended-adapter error and the non-recommended-adapter warning.
/// Also notifies when inbound streams are paused because of a feedback loop.
/// </summary>
public class WaveCastNotificationBridge : IWaveCastNotificationBridge
{
	private readonly IWaveCastEngine engine;
	private readonly IWaveCastErrorFeed errors;
	private readonly IWaveCastFeedbackLoopGuard feedbackLoopGuard;
	private readonly IRemoteMixerSyncService remoteMixerSyncService;
	private readonly INotificationCenterModel notificationCenter;
	private readonly IDispatcherQueueWrapper dispatcherQueueWrapper;

	/// <summary>
	/// Disposing this handle ends the report and clear callbacks.
	/// </summary>
	private IDisposable? _errorSubscription;
	/// <summary>
	/// Only the most recently queued non-recommended-adapter notification has the Closed handler
	/// attached.
	/// </summary>
	private NotificationModel? _nonRecommendedAdapterNotification;
	/// <summary>
	/// Keys of the inbound streams that were looping at the last guard change. The whole set is
	/// replaced on each change.
	/// </summary>
	private HashSet<WaveCastStreamKey> _pausedStreams = new();

	public WaveCastNotificationBridge(
		IWaveCastEngine engine,
		IWaveCastErrorFeed errors,
		IWaveCastFeedbackLoopGuard feedbackLoopGuard,
		IRemoteMixerSyncService remoteMixerSyncService,
		INotificationCenterModel notificationCenter,
		IDispatcherQueueWrapper dispatcherQueueWrapper)
	{
		this.engine = engine;
		this.errors = errors;
		this.feedbackLoopGuard = feedbackLoopGuard;
		this.remoteMixerSyncService = remoteMixerSyncService;
		this.notificationCenter = notificationCenter;
		this.dispatcherQueueWrapper = dispatcherQueueWrapper;
	}

	public void Build()
	{
		this._errorSubscription = this.errors.Subscribe(
			reporter: this.OnErrorReported,
			clearer: this.OnErrorCleared);
		this.feedbackLoopGuard.Changed += this.OnFeedbackLoopGuardChanged;
	}

	public void Dispose()
	{
		this._errorSubscription?.Dispose();
		this._errorSubscription = null;

		this.feedbackLoopGuard.Changed -= this.OnFeedbackLoopGuardChanged;

		// Detaching here stops a later close of that notification from reaching this bridge.
		if (this._nonRecommendedAdapterNotification is not null)
		{
			this._nonRecommendedAdapterNotification.Closed -= this.OnNonRecommendedAdapterNotificationClosed;
			this._nonRecommendedAdapterNotification = null;
		}
	}

	private void OnErrorReported(WaveCastAppError error)
	{
		this.dispatcherQueueWrapper.TryEnqueue(() =>
		{
			// Codes other than these two cause no action.
			switch (error.Code)
			{
				case WaveCastErrorCode.NoRecommendedAdapterAvailable:
					this.notificationCenter.QueueNotification(WaveLinkNotifications.WaveCastNoRecommendedAdapter);
					break;
				case WaveCastErrorCode.NonRecommendedAdapterSelected:
					this.HandleNonRecommendedAdapterError();
					break;
			}
		});
	}

	private void OnErrorCleared(WaveCastErrorCode code)
	{
		this.dispatcherQueueWrapper.TryEnqueue(() =>
		{
			switch (code)
			{
				case WaveCastErrorCode.NoRecommendedAdapterAvailable:
					// Closing with SystemRequested means OnNonRecommendedAdapterNotificationClosed
					// does not acknowledge the adapter.
					this.notificationCenter.CloseNotifications(WaveLinkNotifications.WaveCastNoRecommendedAdapter.Name, CloseSource.SystemRequested);
					break;
				case WaveCastErrorCode.NonRecommendedAdapterSelected:
					this.notificationCenter.CloseNotifications(WaveLinkNotifications.WaveCastNonRecommendedAdapter.Name, CloseSource.SystemRequested);
					break;
			}
		});
	}

	/// <summary>
	/// Queues first, then moves the Closed handler from the previous notification to the new one,
	/// so one handler is attached at a time.
	/// </summary>
	private void HandleNonRecommendedAdapterError()
	{
		NotificationModel notification = this.notificationCenter.QueueNotification(WaveLinkNotifications.WaveCastNonRecommendedAdapter);

		if (this._nonRecommendedAdapterNotification is not null)
		{
			this._nonRecommendedAdapterNotification.Closed -= this.OnNonRecommendedAdapterNotificationClosed;
		}
		this._nonRecommendedAdapterNotification = notification;
		this._nonRecommendedAdapterNotification.Closed += this.OnNonRecommendedAdapterNotificationClosed;
	}

	private void OnFeedbackLoopGuardChanged(object? sender, EventArgs e)
	{
		IReadOnlyList<WaveCastLoopingStream> loopingStreams = this.feedbackLoopGuard.GetLoopingInboundStreams();
		HashSet<WaveCastStreamKey> currentlyLooping = [.. loopingStreams.Select(stream => stream.Source)];

		// When nothing loops, the paused notification is closed only if something was paused
		// before. The set is then cleared.
		if (currentlyLooping.Count == 0)
		{
			if (this._pausedStreams.Count > 0)
			{
				this.notificationCenter.CloseNotifications(
					WaveLinkNotifications.WaveCastStreamPausedFeedbackLoop.Name,
					CloseSource.SystemRequested);
			}
			this._pausedStreams = currentlyLooping;
			return;
		}

		// Only the first newly looping stream in list order is notified. If the last set was {A}
		// and the list is now A, B, C, one notification for B is queued and C gets none.
		WaveCastLoopingStream? newlyPaused = loopingStreams.FirstOrDefault(stream => !this._pausedStreams.Contains(stream.Source));
		if (newlyPaused is not null)
		{
			// Falls back to the raw MixId when there is no snapshot or no mix with that id.
			string mixName = this.remoteMixerSyncService.LatestRemoteSnapshot?.Mixes
				.FirstOrDefault(mix => mix.Id == newlyPaused.Source.MixId)?.Name
				?? newlyPaused.Source.MixId;
			string sendingComputerName = this.engine.GetPeerDisplayName(newlyPaused.Source.ComputerName);
			this.notificationCenter.QueueNotification(
				WaveLinkNotifications.WaveCastStreamPausedFeedbackLoop,
				new NotificationContext(mixName, sendingComputerName));
		}

		// Streams that stopped looping leave the set. Their notification stays open while other
		// streams still loop.
		this._pausedStreams = currentlyLooping;
	}

	private void OnNonRecommendedAdapterNotificationClosed(object? sender, CloseSource closeSource)
	{
		// Only a user close acknowledges. Closes from OnErrorCleared use SystemRequested.
		if (closeSource == CloseSource.UserRequested)
		{
			this.engine.AcknowledgeNonRecommendedAdapter();
		}

		if (this._nonRecommendedAdapterNotification is not null)
		{
			this._nonRecommendedAdapterNotification!.Closed -= this.OnNonRecommendedAdapterNotificationClosed;
			this._nonRecommendedAdapterNotification = null;
		}
	}
}
