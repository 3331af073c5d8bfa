/*
 * Mirrors a broadcast model into bindable properties and reports the broadcast's visibility to the
 * prompter controller. The constructor copies the model's title, viewer count and scheduled start,
 * subscribes to its Updated event and sends an initial visibility value. Later model updates are
 * queued onto the dispatcher before properties change. Visibility is recomputed when the item's
 * IsEnabled flag or the general enabled state changes, and Dispose detaches the event handler.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Rendering;
using Microsoft.UI.Dispatching;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

/// <summary>
/// View model for a live broadcast item, managing its title and viewer count.
/// </summary>
public partial class ChatBroadcastViewModel : ObservableObject, IDisposable
{
	private readonly PrompterContentController _prompterContentController;
	private readonly IDispatcherQueueWrapper _dispatcher;
	private readonly LiveBroadcastModel _broadcast;
	private readonly Func<bool> _isGeneralEnabled;

	internal LiveBroadcastModel Broadcast => _broadcast;

	[ObservableProperty]
	private string title;

	[ObservableProperty]
	private bool hasTitle;

	[ObservableProperty]
	private int viewerCount;

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(IsScheduled))]
	private DateTimeOffset? scheduledStart;

	/// <summary>A broadcast with a start time is scheduled, not live.</summary>
	public bool IsScheduled => ScheduledStart is not null;

	[ObservableProperty]
	public partial int? ScheduledDaysAway { get; private set; }

	[ObservableProperty]
	private bool isEnabled = true;

	[ObservableProperty]
	private bool isToggleEnabled = true;

	[ObservableProperty]
	private bool isLast;

	internal ChatBroadcastViewModel(LiveBroadcastModel broadcast, PrompterContentController prompterContentController, IDispatcherQueueWrapper dispatcher, Func<bool> isGeneralEnabled)
	{
		_broadcast = broadcast;
		_prompterContentController = prompterContentController;
		_dispatcher = dispatcher;
		_isGeneralEnabled = isGeneralEnabled;

		SetTitle(broadcast.Title);
		ViewerCount = broadcast.ViewerCount;
		ScheduledStart = broadcast.ScheduledStart;
		IsToggleEnabled = isGeneralEnabled();
		_broadcast.Updated += OnBroadcastUpdated;
		ApplyVisibility();
	}

	internal void OnGeneralEnabledChanged(bool generalEnabled)
	{
		IsToggleEnabled = generalEnabled;
		ApplyVisibility();
	}

	internal void RefreshScheduledDay()
	{
		// Counts local calendar days and ignores time of day. A start tomorrow at 00:30 gives 1
		// even if it is an hour away, a past date gives a negative number, and no start gives
		// null.
		ScheduledDaysAway = ScheduledStart is { } scheduled ? (scheduled.ToLocalTime().Date - DateTime.Today).Days : null;
	}

	private void OnBroadcastUpdated(object? sender, EventArgs e) =>
		_dispatcher.TryEnqueue(() =>
		{
			SetTitle(_broadcast.Title);
			ViewerCount = _broadcast.ViewerCount;
			ScheduledStart = _broadcast.ScheduledStart;
		});

	private void SetTitle(string? title)
	{
		// HasTitle is false for a null, empty or whitespace-only title, but Title falls back to an
		// empty string only for null.
		HasTitle = !string.IsNullOrWhiteSpace(title);
		Title = title ?? string.Empty;
	}

	private void ApplyVisibility()
	{
		// The source is visible only when both the general state and this item are enabled. The
		// broadcast id string identifies the source to the controller.
		bool visible = _isGeneralEnabled() && IsEnabled;

		_ = _dispatcher.EnqueueAsync(async () =>
				await _prompterContentController.SetValue(PrompterChatCommand.SourceVisible, _broadcast.Id.ToString(), visible),
			DispatcherQueuePriority.Normal);
	}

	public void Dispose() => _broadcast.Updated -= OnBroadcastUpdated;

	partial void OnScheduledStartChanged(DateTimeOffset? value) => RefreshScheduledDay();

	partial void OnIsEnabledChanged(bool value) => ApplyVisibility();
}
