#nullable enable

using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// The prompter's live model of one broadcast: title, viewer count, chat id —
/// and, when <see cref="IsReading"/>, the chat event subscription.
/// Implements <see cref="IDisposable"/>; disposing stops reading.
/// </summary>
internal sealed partial class LiveBroadcastModel : IDisposable {
	private readonly IChatClient _chatClient;
	private readonly Microsoft.Extensions.Logging.ILogger _logger;

	/// <summary>
	/// Stable per-model identity, used as the source id of its chat reads.
	/// </summary>
	internal Guid Id { get; } = Guid.NewGuid();

	internal event EventHandler<PrompterIncomingChatMessage>? ReceivedChatMessage;

	internal string BroadcastId { get; }
	internal string LiveChatId { get; private set; }
	internal string BroadcasterId { get; private set; }

	internal string Title { get; private set; }
	internal int ViewerCount { get; private set; }
	internal DateTimeOffset? ScheduledStart { get; private set; }

	/// <summary>A broadcast with a start time has not gone live yet.</summary>
	internal bool IsScheduled => ScheduledStart is not null;

	internal LiveBroadcast ToLiveBroadcast()
		=> new(BroadcastId, LiveChatId, Title, ViewerCount, BroadcasterId, ScheduledStart);

	private CancellationTokenSource? _readCts;
	/// <summary>
	/// Volatile read because the loop's finally clears this field from whatever thread the stream
	/// completes on.
	/// </summary>
	internal bool IsReading => Volatile.Read(in _readCts) is not null;

	internal event EventHandler<ChatRemoval>? ReceivedChatRemoval;

	/// <summary>
	/// The resume state a (re)subscription continues from; replaced when the
	/// chat session changes.
	/// </summary>
	private ChatResumeState _resumeState = new();

	/// <summary>
	/// The loop gets its own CTS so its finally can tell whether it is still the active reader. It
	/// gets the resume state as captured at start, so a later swap of _resumeState doesn't reach a
	/// running loop.
	/// </summary>
	private async Task ReadMessagesLoopAsync(ChatResumeState resumeState, CancellationTokenSource readCts) {
		var ct = readCts.Token;
		try {
			// The ids are read once here. A later change of chat session needs a restart, which
			// Update does.
			await foreach (var chatEvent in _chatClient.ReadEventsAsync(new ChatSourceKey(Id.ToString(), LiveChatId, BroadcasterId), resumeState, ct)) {
				switch (chatEvent) {
					case ChatMessageEvent messageEvent:
						ReceivedChatMessage?.Invoke(this, messageEvent.Message);
						break;
					case ChatRemoval removal:
						ReceivedChatRemoval?.Invoke(this, removal);
						break;
				}
			}
			_logger.LogDebug("Chat message stream for broadcast {BroadcastId} ended.", BroadcastId);
		}
		catch (OperationCanceledException) {
			_logger.LogDebug("Chat message loop for broadcast {BroadcastId} was cancelled.", BroadcastId);
		}
		catch (ChatAuthenticationException) {
			_logger.LogWarning("Auth error reading chat messages for broadcast {BroadcastId}.", BroadcastId);
		}
		catch (Exception ex) {
			_logger.LogWarning(ex, "Error reading chat messages for broadcast {BroadcastId}.", BroadcastId);
		}
		finally {
			// Only clean up if this is still the active loop —
			// StopReading may have already cleared or replaced _readCts.
			if (Interlocked.CompareExchange(ref _readCts, null, readCts) == readCts) {
				readCts.Dispose();
			}
		}
	}

	internal void StartReading() {
		// Calling this again while reading is a no-op, so the same chat never gets two loops.
		if (IsReading) {
			return;
		}
		// Fresh CTS for this reader.
		var readCts = new CancellationTokenSource();
		// Set before the loop starts. If the stream ends before its first await, the loop's
		// finally must already find this CTS in order to clear and dispose it.
		_readCts = readCts;
		_ = ReadMessagesLoopAsync(_resumeState, readCts);
	}

	internal void StopReading() {
		// Claim the live CTS under the field itself: an orphaned loop's own
		// cleanup only disposes if it still finds its own CTS here, and two
		// racing stops can't both dispose the same one.
		var readCts = Interlocked.Exchange(ref _readCts, null);
		// Cancel before Dispose so the loop sees cancellation. Its finally then finds the field
		// changed and leaves disposal to this call.
		readCts?.Cancel();
		readCts?.Dispose();
	}

	internal LiveBroadcastModel(LiveBroadcast broadcast, IChatClient chatClient, Microsoft.Extensions.Logging.ILogger logger) {
		_chatClient = chatClient;
		_logger = logger;
		BroadcastId = broadcast.BroadcastId;
		LiveChatId = broadcast.LiveChatId;
		BroadcasterId = broadcast.BroadcasterId;
		Title = broadcast.Title;
		ViewerCount = broadcast.ViewerCount;
		ScheduledStart = broadcast.ScheduledStart;
	}

	/// <summary>
	/// Updates the mutable metadata from a fresh read, raising Updated if
	/// anything visible changed, and moves chat reading onto a new chat
	/// session when the session id changes.
	/// </summary>
	internal void Update(LiveBroadcast broadcast) {
		// Only visible metadata counts; a chat id or broadcaster id change alone doesn't raise
		// Updated.
		var changed = Title != broadcast.Title
			|| ViewerCount != broadcast.ViewerCount
			|| ScheduledStart != broadcast.ScheduledStart;
		var chatSessionChanged = LiveChatId != broadcast.LiveChatId;
		Title = broadcast.Title;
		ViewerCount = broadcast.ViewerCount;
		ScheduledStart = broadcast.ScheduledStart;
		LiveChatId = broadcast.LiveChatId;
		BroadcasterId = broadcast.BroadcasterId;
		if (chatSessionChanged) {
			// Reading goes onto the new session — a fresh resume state rather
			// than the old session's cursor, which may not mean the same
			// thing on a different chat.
			StopReading();
			_resumeState = new ChatResumeState();
			// Reading starts on the new session even if it was stopped before, unless IsScheduled.
			if (!IsScheduled) {
				StartReading();
			}
		}
		if (changed) {
			Updated?.Invoke(this, EventArgs.Empty);
		}
	}

	internal event EventHandler? Updated;

	public void Dispose() {
		StopReading();
	}
}
