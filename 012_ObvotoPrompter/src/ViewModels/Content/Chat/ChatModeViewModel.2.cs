/*
 * Builds the chat mode's two child view models, appearance and settings, from shared services, and
 * pushes localized chat strings whenever the content controller reports its API is ready. On
 * ApiReady the handler queues an async call on the dispatcher that sends the strings through
 * SetValue with the Strings command, so every later ApiReady resends them. Demo messages are
 * switched through the appearance child. Dispose unsubscribes from the controller and disposes
 * both children. A factory holds the long-lived services and creates one view model for each
 * controller and device scope key.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Chat;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

public sealed class ChatModeViewModel : ObservableObject, IDisposable
{
	private readonly PrompterContentController _prompterContentController;
	private readonly IDispatcherQueueWrapper _dispatcher;
	private readonly ILocalizationManager _localizationManager;

	/// <summary>
	/// Appearance page view model. Provides View > Chat > Appearance content.
	/// Related to <see cref="ChatModeViewModel"/> which controls &lt;Mode&gt;.View.ChatMode.
	/// </summary>
	public ChatAppearanceViewModel ChatAppearanceViewModel { get; }

	/// <summary>
	/// Settings page view model. Provides View > Chat > Settings content.
	/// Related to <see cref="ChatModeViewModel"/> which controls &lt;Mode&gt;.View.ChatMode.
	/// </summary>
	public ChatSettingsViewModel ChatSettingsViewModel { get; }

	internal ChatModeViewModel(PrompterContentController prompterContentController,
							   IDispatcherQueueWrapper dispatcherQueueWrapper,
							   ISettingsService settingsService,
							   string deviceScopeKey,
							   IChatService chatService,
							   IDebouncerFactory debouncerFactory,
							   IEventTrackerService eventTrackerService,
							   ILocalizationManager localizationManager,
							   ILoggerFactory loggerFactory)
	{
		_prompterContentController = prompterContentController;
		_dispatcher = dispatcherQueueWrapper;
		_localizationManager = localizationManager;

		// Only the appearance child gets the settings service, device scope key and debouncer
		// factory; only the settings child gets the chat service, event tracker and a typed
		// logger.
		ChatAppearanceViewModel = new(prompterContentController, dispatcherQueueWrapper, settingsService, deviceScopeKey, debouncerFactory);
		ChatSettingsViewModel = new(dispatcherQueueWrapper, prompterContentController, chatService, eventTrackerService, loggerFactory.CreateLogger<ChatSettingsViewModel>());

		// Strings are sent only when ApiReady fires after this subscription; nothing is pushed
		// from the constructor itself.
		_prompterContentController.ApiReady += OnApiReady;
	}

	private void OnApiReady(object? sender, EventArgs e)
	{
		// The queued task is not awaited, so the handler returns at once. The strings are built
		// when the task runs, from the localization manager's state at that moment.
		_dispatcher.EnqueueAsync(async () =>
		{
			await _prompterContentController.SetValue(PrompterChatCommand.Strings,
				LocalizedPrompterChatStrings.Create(_localizationManager));
		});
	}

	/// <summary>
	/// Writes straight to the appearance child's ShowDemo; this class keeps no copy of the flag.
	/// </summary>
	internal void SetDemoMessagesEnabled(bool enabled) => ChatAppearanceViewModel.ShowDemo = enabled;

	/// <summary>
	/// Disposes the view model.
	/// </summary>
	public void Dispose()
	{
		// Removing the handler stops the controller from holding a reference to this instance
		// through the event and from queuing further string pushes.
		_prompterContentController.ApiReady -= OnApiReady;
		ChatAppearanceViewModel.Dispose();
		ChatSettingsViewModel.Dispose();
	}
}

/// <summary>
/// Describes a factory that creates <see cref="ChatModeViewModel"/> instances.
/// </summary>
public interface IChatModeViewModelFactory
{
	/// <summary>
	/// Creates a new <see cref="ChatModeViewModel"/> instance.
	/// </summary>
	ChatModeViewModel Create(PrompterContentController prompterContentController, string deviceScopeKey);
}

/// <summary>
/// Captures the shared services once. Each Create call supplies only the per-instance controller
/// and device scope key.
/// </summary>
internal class ChatModeViewModelFactory : IChatModeViewModelFactory
{
	private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
	private readonly ISettingsService _settingsService;
	private readonly IChatService _chatService;
	private readonly IDebouncerFactory _debouncerFactory;
	private readonly IEventTrackerService _eventTrackerService;
	private readonly ILocalizationManager _localizationManager;
	private readonly ILoggerFactory _loggerFactory;

	public ChatModeViewModelFactory(IDispatcherQueueWrapper dispatcherQueueWrapper,
									ISettingsService settingsService,
									IChatService chatService,
									IDebouncerFactory debouncerFactory,
									IEventTrackerService eventTrackerService,
									ILocalizationManager localizationManager,
									ILoggerFactory loggerFactory)
	{
		_dispatcherQueueWrapper = dispatcherQueueWrapper;
		_settingsService = settingsService;
		_chatService = chatService;
		_debouncerFactory = debouncerFactory;
		_eventTrackerService = eventTrackerService;
		_localizationManager = localizationManager;
		_loggerFactory = loggerFactory;
	}

	/// <summary>
	/// Each call returns a new instance with its own children and its own ApiReady subscription;
	/// the caller is responsible for disposing it.
	/// </summary>
	public ChatModeViewModel Create(PrompterContentController prompterContentController, string deviceScopeKey)
	{
		return new(prompterContentController,
			_dispatcherQueueWrapper,
			_settingsService,
			deviceScopeKey,
			_chatService,
			_debouncerFactory,
			_eventTrackerService,
			_localizationManager,
			_loggerFactory);
	}
}
