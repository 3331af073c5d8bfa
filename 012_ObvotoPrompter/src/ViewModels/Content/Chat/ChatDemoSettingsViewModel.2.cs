/*
 * Keeps two view-bound lists of chat accounts in step with the chat service, one for mock accounts
 * and one for signed-in accounts. The lists are seeded from the chats already connected, then
 * updated from connect, disconnect and reconnect events; each model goes into one list or the
 * other by its IsMock flag. Event work runs through the dispatcher queue, and after each change
 * two flags are refreshed so the view can tell whether either list is empty. The add and remove
 * commands only call the service and do not touch the lists themselves.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Services.Chat;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

/// <summary>
/// Chat demo settings view model. Lists signed-in chat accounts and manages mock chat accounts.
/// </summary>
internal sealed partial class ChatDemoSettingsViewModel : ObservableObject, IDisposable
{
	private readonly IChatService _chatService;
	private readonly IDispatcherQueueWrapper _dispatcher;
	private readonly ILocalizationManager _localization;
	private readonly ILogger _logger;

	[ObservableProperty]
	private ChatPlatform? _selectedPlatform;

	[ObservableProperty]
	private bool _hasSignedInAccounts;

	[ObservableProperty]
	private bool _hasMockAccounts;

	public ObservableCollection<SignedInChatAccountViewModel> SignedInAccounts { get; } = new();

	public ObservableCollection<MockChatAccountViewModel> MockAccounts { get; } = new();

	public IReadOnlyList<ChatPlatform> AvailablePlatforms { get; } = Enum.GetValues<ChatPlatform>();

	public ChatDemoSettingsViewModel(
		IChatService chatService,
		IDispatcherQueueWrapper dispatcher,
		ILocalizationManager localization,
		ILogger logger)
	{
		_chatService = chatService;
		_dispatcher = dispatcher;
		_localization = localization;
		_logger = logger;

		// Starts on the first enum value, so the add command has a platform even before the user
		// picks one.
		SelectedPlatform = AvailablePlatforms[0];

		// Chats connected before construction raise no ChatConnected for this instance, so they
		// are added here before the handlers are attached.
		foreach (ConnectedChatModel model in _chatService.ConnectedChats)
		{
			Track(model);
		}

		UpdateHasSignedInAccounts();
		UpdateHasMockAccounts();

		_chatService.ChatConnected += OnChatConnected;
		_chatService.ChatDisconnected += OnChatDisconnected;
		_chatService.ChatReconnected += OnChatReconnected;
	}

	/// <summary>
	/// The wrapper view models keep the model, so later events can find the matching entry by
	/// comparing Model references.
	/// </summary>
	private void Track(ConnectedChatModel model)
	{
		if (model.IsMock)
		{
			MockAccounts.Add(new MockChatAccountViewModel(model, _chatService, _logger));
		}
		else
		{
			SignedInAccounts.Add(new SignedInChatAccountViewModel(model));
		}
	}

	private void OnChatConnected(object? sender, ConnectedChatModel model)
	{
		// Collection edits and flag updates are queued on the dispatcher rather than run on the
		// thread that raised the event, since the collections are bound to the view.
		_dispatcher.TryEnqueue(() =>
		{
			Track(model);
			UpdateHasSignedInAccounts();
			UpdateHasMockAccounts();
		});
	}

	private void OnChatDisconnected(object? sender, ConnectedChatModel model)
	{
		_dispatcher.TryEnqueue(() =>
		{
			// Both lists are searched because the handler does not check IsMock; a model found in
			// neither list leaves both unchanged.
			SignedInChatAccountViewModel? signedIn = SignedInAccounts.FirstOrDefault(a => a.Model == model);
			if (signedIn != null)
			{
				SignedInAccounts.Remove(signedIn);
			}

			MockChatAccountViewModel? mock = MockAccounts.FirstOrDefault(a => a.Model == model);
			if (mock != null)
			{
				MockAccounts.Remove(mock);
			}

			UpdateHasSignedInAccounts();
			UpdateHasMockAccounts();
		});
	}

	private void OnChatReconnected(object? sender, (ConnectedChatModel Old, ConnectedChatModel New) e)
	{
		_dispatcher.TryEnqueue(() =>
		{
			// ToList gives a copy that supports FindIndex. The index setter replaces the entry in
			// its original position. A model that is not found gives -1 and is ignored.
			int index = SignedInAccounts.ToList().FindIndex(a => a.Model == e.Old);
			if (index >= 0)
			{
				SignedInAccounts[index] = new SignedInChatAccountViewModel(e.New);
			}
		});
	}

	[RelayCommand]
	private async Task AddMockAccountAsync()
	{
		try
		{
			// With no selection the first platform is used; the account name comes from a
			// localized resource.
			await _chatService.AddMockAccountAsync(
				SelectedPlatform ?? AvailablePlatforms[0],
				_localization.Get("Settings_ChatDemo_Mock_DefaultName"));
		}
		catch (Exception exeption)
		{
			_logger.LogWarning(exeption, "Adding a mock chat account failed.");
		}
	}

	[RelayCommand]
	private async Task RemoveMockAccountAsync(MockChatAccountViewModel? account)
	{
		// A null command parameter does nothing.
		if (account == null)
		{
			return;
		}

		try
		{
			await _chatService.RemoveMockAccountAsync(account.Model.Id);
		}
		catch (Exception exception)
		{
			_logger.LogWarning(exception, "Removing mock chat account {Id} failed.", account.Model.Id);
		}
	}

	private void UpdateHasSignedInAccounts()
	{
		HasSignedInAccounts = SignedInAccounts.Count > 0;
	}

	private void UpdateHasMockAccounts()
	{
		HasMockAccounts = MockAccounts.Count > 0;
	}

	/// <summary>
	/// Only detaches the handlers; the lists keep their entries.
	/// </summary>
	public void Dispose()
	{
		_chatService.ChatConnected -= OnChatConnected;
		_chatService.ChatDisconnected -= OnChatDisconnected;
		_chatService.ChatReconnected -= OnChatReconnected;
	}
}
