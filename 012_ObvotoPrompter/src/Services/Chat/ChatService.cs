/*
 * Keeps one shared list of chat models that mixes three kinds of entries: one signed-in account
 * per platform, persisted mock accounts, and watched channels that depend on a usable signed-in
 * account. Sign-in paths build a model through TryBuildModelAsync, add it to the list, raise
 * ChatConnected, hook AuthError, and start polling when consumers are registered, then call
 * SyncWatchedChannels. A reference count of registered consumers switches polling on every listed
 * model on and off. Writes to the list go through AddChat and RemoveChat under _chatsLock. Watched
 * channels are retracted and re-published from the store whenever a platform's account state
 * changes.
 */
using Obvoto.BaseClasses.Core.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Datatypes.Records;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Models.Chat.Mock;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI;

namespace Obvoto.Prompter.Services.Chat
{
	/// <summary>
	/// Owns every model it creates: each one leaves the list through RemoveChat and is disposed
	/// there or in Dispose.
	/// </summary>
	sealed class ChatService : IChatService
	{
		private readonly IChatAuthProvider _twitchAuthProvider;
		private readonly IChatAuthProvider _kickAuthProvider;
		private readonly IChatAuthProvider _youTubeAuthProvider;
		private readonly IChatClientFactory _chatClientFactory;
		private readonly IChatProfileImageCache _profileImageCache;
		private readonly IMockChatAccountStore _mockChatAccountStore;
		private readonly IWatchedChatChannelStore _watchedChannelStore;
		private readonly ILoggerFactory _loggerFactory;
		private readonly IChatPlatformProvider _twitch;
		private readonly IChatPlatformProvider _kick;
		private readonly IChatPlatformProvider _youtube;
		private readonly ILogger<ChatService> _logger;
		/// <summary>
		/// Guards only _chatConsumerCount, so the count can change without waiting on list writers.
		/// </summary>
		private readonly System.Threading.Lock _consumerLock;
		/// <summary>
		/// Taken for every list write and for the watched-channel check-then-add and sync
		/// sequences. Plain reads of ConnectedChats do not take it.
		/// </summary>
		private readonly System.Threading.Lock _chatsLock;
		/// <summary>
		/// Number of live ChatConsumerRegistration handles. Above zero means new and existing
		/// models should poll.
		/// </summary>
		private int _chatConsumerCount;

		public ChatService(
			[FromKeyedServices(ChatPlatform.Twitch)] IChatAuthProvider twitchAuthProvider,
			[FromKeyedServices(ChatPlatform.Kick)] IChatAuthProvider kickAuthProvider,
			[FromKeyedServices(ChatPlatform.YouTube)] IChatAuthProvider youTubeAuthProvider,
			IChatPlatformProviderFactory platformProviderFactory,
			IChatClientFactory chatClientFactory,
			IChatProfileImageCache profileImageCache,
			IMockChatAccountStore mockChatAccountStore,
			IWatchedChatChannelStore watchedChannelStore,
			ILoggerFactory loggerFactory)
		{
			_twitchAuthProvider = twitchAuthProvider;
			_kickAuthProvider = kickAuthProvider;
			_youTubeAuthProvider = youTubeAuthProvider;
			_chatClientFactory = chatClientFactory;
			_profileImageCache = profileImageCache;
			_mockChatAccountStore = mockChatAccountStore;
			_watchedChannelStore = watchedChannelStore;
			_loggerFactory = loggerFactory;
			_twitch = platformProviderFactory.Create(ChatPlatform.Twitch, _twitchAuthProvider);
			_kick = platformProviderFactory.Create(ChatPlatform.Kick, _kickAuthProvider);
			_youtube = platformProviderFactory.Create(ChatPlatform.YouTube, _youTubeAuthProvider);
			_logger = _loggerFactory.CreateLogger<ChatService>();
			_consumerLock = new System.Threading.Lock();
			_chatsLock = new System.Threading.Lock();
			// A plain List, which is why writes are serialized through _chatsLock.
			ConnectedChats = new List<ConnectedChatModel>();
		}

		public ICollection<ConnectedChatModel> ConnectedChats { get; }
		public event EventHandler<ConnectedChatModel>? ChatConnected;
		public event EventHandler<ConnectedChatModel>? ChatDisconnected;
		public event EventHandler<(ConnectedChatModel Old, ConnectedChatModel New)>? ChatReconnected;

		/// <summary>
		/// Tries every platform whose auth provider already holds a token and reuses cached user
		/// info where allowed. ConnectToProvider handles its own failures except cancellation of
		/// this token, so cancelling ends the loop early and is only logged.
		/// </summary>
		public async Task InitializeAsync(CancellationToken cancellationToken = default)
	{
		try
		{
			foreach (var platform in Enum.GetValues<ChatPlatform>())
			{
				if (IsSignedIntoProvider(platform))
				{
					await ConnectToProvider(platform, useCachedUserInfo: true, cancellationToken);
				}
			}
		}
		catch (Exception ex)
		{
			_logger.LogInformation(ex, "ChatService initialization was canceled or failed");
		}
		// A separate try lets mock accounts be restored even when platform sign-in was cancelled
		// or failed.
		try
		{
			RestoreMockAccounts();
		}
		catch (Exception ex)
		{
			_logger.LogWarning(ex, "Restoring mock chat accounts failed");
		}
	}

	/// <summary>Republishes the persisted demo accounts as ConnectedChatModels. No network and no auth - mock accounts have neither.</summary>
	private void RestoreMockAccounts()
	{
		// Mock models are built purely from stored records, so restoring them needs no network.
		foreach (var record in _mockChatAccountStore.LoadAll())
		{
			PublishMockAccount(record);
		}
	}

		/// <inheritdoc />
		public IDisposable RegisterChatConsumer()
		{
			// The count is raised before polling is switched on, so a model published concurrently
			// also sees HasChatConsumers as true.
			lock (_consumerLock)
			{
				_chatConsumerCount++;
			}
			// ToList takes a snapshot, so models added or removed while this loop runs do not
			// break it.
			foreach (var chat in ConnectedChats.ToList())
			{
				chat.SetPollingActive(true);
			}
			// Disposing the returned handle undoes this registration exactly once.
			return new ChatConsumerRegistration(UnregisterChatConsumer);
		}

		private void UnregisterChatConsumer()
		{
			lock (_consumerLock)
			{
				// Only the last consumer turns polling off. With two registrations, the first
				// dispose leaves the count at 1 and returns; the second brings it to 0 and stops
				// polling on all models.
				if (--_chatConsumerCount > 0)
				{
					return;
				}
			}
			foreach (var chat in ConnectedChats.ToList())
			{
				chat.SetPollingActive(false);
			}
		}

		private bool HasChatConsumers
		{
			get
			{
				lock (_consumerLock)
				{
					return _chatConsumerCount > 0;
				}
			}
		}

		private IChatPlatformProvider GetProvider(ChatPlatform platform) => platform switch
		{
			ChatPlatform.Twitch => _twitch,
			ChatPlatform.Kick => _kick,
			ChatPlatform.YouTube => _youtube,
			_ => throw new ArgumentOutOfRangeException(nameof(platform)),
		};

		/// <summary>
		/// Signed in means only that a token exists. A token marked NeedsReauth still counts here.
		/// </summary>
		public bool IsSignedIntoProvider(ChatPlatform platform) => platform switch
		{
			ChatPlatform.Twitch => _twitchAuthProvider.Token is not null,
			ChatPlatform.YouTube => _youTubeAuthProvider.Token is not null,
			ChatPlatform.Kick => _kickAuthProvider.Token is not null,
			_ => throw new ArgumentOutOfRangeException(nameof(platform)),
		};

		private IChatAuthProvider SelectAuthenticationProvider(ChatPlatform platform) => platform switch
		{
			ChatPlatform.Twitch => _twitchAuthProvider,
			ChatPlatform.YouTube => _youTubeAuthProvider,
			ChatPlatform.Kick => _kickAuthProvider,
			_ => throw new ArgumentOutOfRangeException(nameof(platform)),
		};

		public async Task<bool> AuthenticateProviderAsync(ChatPlatform platform, WindowId parentWindowId, CancellationToken cancellationToken = default)
		{
			// Only one signed-in account per platform is allowed; use ReauthenticateProviderAsync
			// to replace it.
			if (ConnectedChats.Any(c => c.Platform == platform && c.IsSignedInAccount))
			{
				return false;
			}

			IChatAuthProvider authProvider = SelectAuthenticationProvider(platform);
			// Capture token state so a silently-failing OAuth flow doesn't trick us into
			// treating a stale token as a fresh sign-in.
			string? tokenBefore = authProvider.Token?.AccessToken;

			await authProvider.AuthenticateAsync(parentWindowId, cancellationToken);
			// Cancellation during the flow surfaces as an exception rather than a false result.
			cancellationToken.ThrowIfCancellationRequested();

			string? tokenAfter = authProvider.Token?.AccessToken;
			// For example, if the token was "a" before the flow and is still "a" afterward,
			// nothing new was issued and no model is built.
			if (tokenAfter is null || tokenAfter == tokenBefore)
			{
				// OAuth flow returned without producing a new token — user cancelled, or
				// the auth provider swallowed an internal error.
				return false;
			}

			// Forces a fresh user lookup, because the new token may belong to a different account.
			return await ConnectToProvider(platform, useCachedUserInfo: false, cancellationToken);
		}

		/// <summary>
		/// Unlike AuthenticateProviderAsync, this runs even when an account exists and swaps the
		/// old model for the rebuilt one.
		/// </summary>
		public async Task<bool> ReauthenticateProviderAsync(ChatPlatform platform, WindowId parentWindowId, CancellationToken cancellationToken = default)
		{
			_logger.LogInformation("Starting reauthentication for {Platform}", platform);
			IChatAuthProvider authProvider = SelectAuthenticationProvider(platform);
			string? tokenBefore = authProvider.Token?.AccessToken;

			await authProvider.AuthenticateAsync(parentWindowId, cancellationToken);
			cancellationToken.ThrowIfCancellationRequested();

			string? tokenAfter = authProvider.Token?.AccessToken;
			bool tokenChanged = tokenAfter is not null && tokenAfter != tokenBefore;
			_logger.LogInformation(
				"Reauthentication for {Platform} complete — token {Changed}",
				platform,
				tokenChanged ? "was updated" : "was NOT updated (possible silent failure)");

			if (!tokenChanged)
			{
				return false;
			}

			// Only fetch + replace once we know a new token exists. Otherwise a cancelled or
			// silently-failing flow ends up showing a second (anonymous or unchanged) account.
			_logger.LogDebug("Rebuilding {Platform} model after successful reauthentication", platform);
			// The old model is looked up before the await. If the build fails, it is removed
			// rather than kept.
			var oldModel = ConnectedChats.FirstOrDefault(c => c.Platform == platform && c.IsSignedInAccount);
			(ConnectedChatModel? newModel, bool isCached) = await TryBuildModelAsync(platform, useCachedUserInfo: false, cancellationToken);

			// There are four outcomes. Both models present means a swap with ChatReconnected. Only
			// the old one means it is dropped with ChatDisconnected. Only the new one means a
			// plain connect. Neither means no list change; watched channels are still re-synced.
			if (oldModel is not null && newModel is not null)
			{
			// Carry tester overrides from the retiring model. Must land before AddChat so a
			// consumer already listening to MessagesReceived observes one consistent value
			// for the whole handling.
			newModel.ForceLiveDemoMode = oldModel.ForceLiveDemoMode;
				RemoveChat(oldModel);
				AddChat(newModel);
				ChatReconnected?.Invoke(this, (oldModel, newModel));
				// The auth error is triggered before the handler is attached, so it does not reach
				// OnAccountAuthError. The SyncWatchedChannels call below re-evaluates the platform
				// instead.
				if (isCached)
				{
					newModel.TriggerAuthError();
				}
				newModel.AuthError += OnAccountAuthError;
				if (HasChatConsumers)
				{
					newModel.SetPollingActive(true);
				}
				// Unhooked before disposal so the retired model cannot trigger a watched-channel
				// sync.
				oldModel.AuthError -= OnAccountAuthError;
				oldModel.Dispose();
			}
			else if (oldModel is not null)
			{
				RemoveChat(oldModel);
				ChatDisconnected?.Invoke(this, oldModel);
				oldModel.AuthError -= OnAccountAuthError;
				oldModel.Dispose();
			}
			else if (newModel is not null)
			{
				AddChat(newModel);
				ChatConnected?.Invoke(this, newModel);
				if (isCached)
				{
					newModel.TriggerAuthError();
				}
				newModel.AuthError += OnAccountAuthError;
			if (HasChatConsumers)
			{
				newModel.SetPollingActive(true);
			}
			}

			// Runs in every outcome because watched channels depend on the platform's account
			// state.
			SyncWatchedChannels(platform);
			return true;
		}

		/// <summary>
		/// Returns false rather than throwing for every failure except cancellation requested
		/// through the caller's token.
		/// </summary>
		private async Task<bool> ConnectToProvider(ChatPlatform platform, bool useCachedUserInfo, CancellationToken cancellationToken = default)
		{
			try
			{
				(ConnectedChatModel? model, bool isCached) = await TryBuildModelAsync(platform, useCachedUserInfo, cancellationToken);
				if (model is null)
				{
					return false;
				}

				// Checked again after the await, because another connect may have added the
				// platform's account during the lookup. The surplus model is disposed.
				if (ConnectedChats.Any(c => c.Platform == platform && c.IsSignedInAccount))
				{
					model.Dispose();
					return false;
				}

				AddChat(model);
				ChatConnected?.Invoke(this, model);
				if (isCached)
				{
					model.TriggerAuthError();
				}
				model.AuthError += OnAccountAuthError;
				if (HasChatConsumers)
				{
					model.SetPollingActive(true);
				}
				SyncWatchedChannels(platform);
				return true;
			}
			catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
			{
				// Caller-requested cancellation propagates so InitializeAsync and the sign-in
				// methods stop.
				throw;
			}
			catch (OperationCanceledException ex)
			{
				// An OperationCanceledException that arrives while the caller's token is not
				// cancelled is treated as a timeout.
				_logger.LogWarning(ex, "Connecting to {Platform} timed out before the user could be retrieved", platform);
				return false;
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "An error occurred while connecting to {Platform}", platform);
				return false;
			}
		}

		/// <summary>
		/// Chooses among a NeedsReauth shortcut, a YouTube startup shortcut, a live lookup, a quota
		/// fallback and a cached-name fallback. It returns a null model only when no display name
		/// is available at all. IsCached tells callers to trigger an auth error on the model.
		/// </summary>
		private async Task<(ConnectedChatModel? Model, bool IsCached)> TryBuildModelAsync(ChatPlatform platform, bool useCachedUserInfo, CancellationToken cancellationToken)
		{
			var authProvider = SelectAuthenticationProvider(platform);
			ChatUserInfo? userInfo;
			bool isCached;

			// For example, a token with NeedsReauth and DisplayName "abc" yields a model named
			// "abc" with IsCached true, without any network call.
			if (authProvider.Token?.NeedsReauth ?? false)
			{
				// Last session's token was rejected; skip the doomed user lookup and keep
				// the account visible under its cached name until the user reauthenticates.
				var cachedName = authProvider.Token.DisplayName;
				if (string.IsNullOrEmpty(cachedName))
				{
					_logger.LogWarning("Token marked as NeedsReauth for {Platform} but no cached name; account will not be shown", platform);
					return (null, false);
				}

				_logger.LogInformation(
					"Token for {Platform} was previously marked invalid; showing cached name '{Name}' immediately",
					platform, cachedName);

				// The stored avatar is used when one resolves locally; otherwise URI.Blank.
				userInfo = new ChatUserInfo(cachedName, null, _profileImageCache.TryResolveLocal(platform) ?? URI.Blank, false);
				isCached = true;
			}
			else
			{
				// Startup path only: with a cached channel name and a profile image already on
				// disk, the quota-billed channels.list lookup is skipped.
				string? cachedYouTubeName = useCachedUserInfo && platform == ChatPlatform.YouTube
					? authProvider.Token?.DisplayName
					: null;
				// Both a non-empty cached name and a local avatar are required. IsCached stays
				// false, so the account counts as healthy.
				if (cachedYouTubeName is { Length: > 0 } && _profileImageCache.TryResolveLocal(platform) is { } cached)
				{
					_logger.LogDebug(
						"Using cached YouTube channel snippet '{Name}' — skipping the startup channels.list request",
						cachedYouTubeName);
					userInfo = new ChatUserInfo(cachedYouTubeName, null, cached, false);
					isCached = false;
				}
				else
				{
					try
					{
						userInfo = await GetProvider(platform).GetUserAsync(cancellationToken);
					}
					catch (ChatAuthenticationException ex)
					{
						// An auth failure falls through to the cached-name path below, the same
						// path a null result takes.
						_logger.LogWarning(ex, "Auth error fetching user info for {Platform}; falling back to cached name", platform);
						userInfo = null;
					}
					catch (ChatQuotaExceededException ex)
					{
						// Quota exhaustion lifts on its own, so marking the token NeedsReauth would
						// wrongly pin the account on cached-name-only until the user manually
						// reauthenticates. Keep it signed in with the cached display name.
						string displayName = authProvider.Token?.DisplayName is { Length: > 0 } name
							? name
							: platform.ToString();
						// The name falls back to the platform's enum name, for example "Twitch",
						// when no display name was saved. The model is returned directly with
						// IsCached false, so no auth error is raised and no avatar or name is
						// saved.
						var fallback = new ChatUserInfo(
							displayName,
							null,
							_profileImageCache.TryResolveLocal(platform) ?? URI.Blank,
							true);
						_logger.LogWarning(ex,
							"API quota exhausted while fetching {Platform} user info; showing the account as '{Name}' without a refreshed profile",
							platform, displayName);
						return (new ConnectedChatModel(platform, fallback, _chatClientFactory.Create(platform, authProvider), GetProvider(platform), _loggerFactory.CreateLogger<ConnectedChatModel>(), true), false);
					}

					// A null here comes either from the provider or from the auth exception above.
					if (userInfo is null)
					{
						// Fall back to the cached name so the account remains visible in the UI; AuthError flips it to "needs reauth".
						string? cachedName = authProvider.Token?.DisplayName;
						if (string.IsNullOrEmpty(cachedName))
						{
							_logger.LogWarning("No user info and no cached name for {Platform}; account will not be shown", platform);
							return (null, false);
						}

						_logger.LogInformation("Showing {Platform} account with cached name '{Name}' — user must reauthenticate", platform, cachedName);
						userInfo = new ChatUserInfo(cachedName, null, _profileImageCache.TryResolveLocal(platform) ?? URI.Blank, false);
						isCached = true;
					}
					else
					{
						// Persist the avatar and rewrite the URL to the file:// form so the UI loads from disk.
						var localThumbnail = await _profileImageCache.EnsureAsync(platform, userInfo.Thumbnail, cancellationToken);
						// If the avatar could not be stored locally, the remote URL is kept.
						userInfo = userInfo with { Thumbnail = localThumbnail ?? userInfo.Thumbnail };
						// The saved name is what the NeedsReauth and fallback paths show on later
						// runs.
						authProvider.SaveDisplayName(userInfo.DisplayName);
						isCached = false;
					}
				}
			}

			return (new ConnectedChatModel(platform, userInfo, _chatClientFactory.Create(platform, authProvider), GetProvider(platform), _loggerFactory.CreateLogger<ConnectedChatModel>(), !isCached), isCached);
		}

		/// <summary>
		/// The order matters: the model leaves the list first, so the sync that follows finds no
		/// usable account and only retracts watched channels. The token and avatar are cleared
		/// last.
		/// </summary>
		public Task RemoveProviderAsync(ChatPlatform platform)
		{
			ConnectedChatModel? model = ConnectedChats.FirstOrDefault(c => c.Platform == platform && c.IsSignedInAccount);
			if (model is not null)
			{
				RemoveChat(model);
				ChatDisconnected?.Invoke(this, model);
				model.AuthError -= OnAccountAuthError;
				model.Dispose();
			}
			// The platform's watched channels go with the sign-in.
			SyncWatchedChannels(platform);
			var authProvider = SelectAuthenticationProvider(platform);
			authProvider.ClearToken();
			_profileImageCache.Delete(platform);
			return Task.CompletedTask;
		}

		/// <summary>
		/// A live query over ConnectedChats, evaluated on each enumeration.
		/// </summary>
		public IEnumerable<ConnectedChatModel> MockAccounts => ConnectedChats.Where(c => c.IsMock);

		public async Task<ConnectedChatModel> AddMockAccountAsync(ChatPlatform platform, string displayName, string? avatarSourcePath)
		{
			// The account is persisted first, so the published model carries the store's Id.
			MockChatAccountRecord record = await _mockChatAccountStore.AddAsync(platform, displayName, avatarSourcePath);
			return PublishMockAccount(record);
		}

		public async Task UpdateMockAccountAsync(Guid id, string displayName, string? demoBroadcastTitle, bool forceLive, string? avatarSourcePath = null)
		{
			MockChatAccountRecord? record = await _mockChatAccountStore.UpdateAsync(id, displayName, demoBroadcastTitle, forceLive, avatarSourcePath);
			// A null record means the store did not update, and the model is left unchanged.
			if (record is null)
			{
				return;
			}
			var model = FindMockAccount(id);
			if (model is null)
			{
				return;
			}
			model.UpdateUserInfo(new ChatUserInfo(record.DisplayName, null, _mockChatAccountStore.ResolveAvatarUri(record), false));
			model.DemoBroadcastTitle = record.DemoBroadcastTitle;
			model.ForceLiveDemoMode = record.ForceLive;
		}

		public async Task RemoveMockAccountAsync(Guid id)
		{
			// The record is removed from the store even when no matching model is in the list.
			await _mockChatAccountStore.RemoveAsync(id);
			var model = FindMockAccount(id);
			if (model is null)
			{
				return;
			}
			RemoveChat(model);
			ChatDisconnected?.Invoke(this, model);
			// Mock models never get the AuthError handler, so there is nothing to unhook.
			model.Dispose();
		}

		private ConnectedChatModel PublishMockAccount(MockChatAccountRecord record)
		{
			var userInfo = new ChatUserInfo(record.DisplayName, null, _mockChatAccountStore.ResolveAvatarUri(record), false);
			// The same mock object serves as both the chat client and the platform provider.
			var mockProvider = new MockChatPlatformProvider(record.Platform, userInfo);
			var model = new ConnectedChatModel(
				record.Platform, userInfo, mockProvider, mockProvider,
				_loggerFactory.CreateLogger<ConnectedChatModel>(), false)
			{
				Id = record.Id,
				IsMock = true,
				DemoBroadcastTitle = record.DemoBroadcastTitle,
				ForceLiveDemoMode = record.ForceLive,
			};
			AddChat(model);
			_logger.LogInformation("Added mock chat account '{Name}' impersonating {Platform}.", record.DisplayName, record.Platform);
			ChatConnected?.Invoke(this, model);
			return model;
		}

		private ConnectedChatModel? FindMockAccount(Guid id)
		{
			var model = ConnectedChats.FirstOrDefault(c => c.IsMock && c.Id == id);
			if (model is null)
			{
				_logger.LogWarning("No connected mock chat account {Id}.", id);
			}
			return model;
		}

		/// <summary>Adds a chat under the list lock; every write to <see cref="ConnectedChats"/> takes it, so a reader on another thread never sees it mid-mutation.</summary>
		private void AddChat(ConnectedChatModel model)
		{
			lock (_chatsLock)
			{
				ConnectedChats.Add(model);
			}
		}

		private void RemoveChat(ConnectedChatModel model)
		{
			lock (_chatsLock)
			{
				ConnectedChats.Remove(model);
			}
		}

		/// <summary>
		/// Only signed-in accounts subscribe, but the check also guards against other senders.
		/// </summary>
		private void OnAccountAuthError(object? sender, EventArgs e)
		{
			// A watched channel rides on the account's sign-in; retract it rather than keep
			// a dead connection.
			if (sender is ConnectedChatModel model && model.IsSignedInAccount)
			{
				SyncWatchedChannels(model.Platform);
			}
		}

		public IEnumerable<ConnectedChatModel> WatchedChannels => ConnectedChats.Where(c => c.IsWatchedChannel);

		/// <summary>
		/// The account is checked before the lookup to avoid wasted calls, then checked again under
		/// the lock because it may be lost while awaiting.
		/// </summary>
		public async Task<WatchedChannelAddResult> AddWatchedChannelAsync(ChatPlatform platform, string query, CancellationToken cancellationToken = default)
		{
			if (GetUsableAccount(platform) is null)
			{
				return WatchedChannelAddResult.NotSignedIn;
			}

			ChatUserInfo? channel;
			string? signedInChannelId;
			try
			{
				channel = await GetProvider(platform).FindChannelAsync(query, cancellationToken);
				// The signed-in channel id is only needed when a channel was found. It prefers the
				// id already on the account and otherwise asks the provider.
				signedInChannelId = channel?.Identifier is not null
					? (GetUsableAccount(platform)?.PlatformUserId
						?? await GetProvider(platform).GetSignedInChannelIdAsync(cancellationToken))
					: null;
			}
			catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
			{
				throw;
			}
			catch (ChatQuotaExceededException ex)
			{
				_logger.LogWarning(ex, "API quota exhausted while looking up a {Platform} channel to watch", platform);
				return WatchedChannelAddResult.QuotaExceeded;
			}
			catch (ChatAuthenticationException ex)
			{
				_logger.LogWarning(ex, "Auth error looking up a {Platform} channel to watch", platform);
				return WatchedChannelAddResult.NotSignedIn;
			}
			catch (Exception ex) when (ChatUpstream.IsUnavailable(ex))
			{
				// Outages that ChatUpstream classifies as unavailable are logged as warnings;
				// other failures are logged as errors. Both return Failed.
				_logger.LogWarning(ex, "{Platform} is unavailable, could not look up a channel to watch", platform);
				return WatchedChannelAddResult.Failed;
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Looking up a {Platform} channel to watch failed", platform);
				return WatchedChannelAddResult.Failed;
			}

			string? channelId = channel?.Identifier;
			if (channelId is null)
			{
				return WatchedChannelAddResult.NotFound;
			}

			// The duplicate check and the add have to agree: two concurrent adds of the same
			// channel would both pass the check and store the watch twice.
			lock (_chatsLock)
			{
				// The account may have been lost during the lookup, which refuses the add.
				ConnectedChatModel? signedIn = GetUsableAccount(platform);
				if (signedIn is null)
				{
					return WatchedChannelAddResult.NotSignedIn;
				}
				// Watching your own channel counts as already added. For example, if the account's
				// PlatformUserId is "42" and the query resolves to "42", the result is
				// AlreadyAdded.
				if (channelId == (signedIn.PlatformUserId ?? signedInChannelId)
					|| WatchedChannels.Any(c => c.Platform == platform && c.PlatformUserId == channelId))
				{
					return WatchedChannelAddResult.AlreadyAdded;
				}

				var record = new WatchedChatChannelRecord(
					Guid.NewGuid(), platform, channelId, channel.DisplayName, channel.Thumbnail.AbsoluteUri);
				// The record is stored before the model is published, so a later sync restores it.
				_watchedChannelStore.Add(record);
				PublishWatchedChannel(record);
				return WatchedChannelAddResult.Added;
			}
		}

		public Task RemoveWatchedChannelAsync(Guid id)
		{
			// Removed from the store first, so a concurrent sync cannot re-publish it.
			_watchedChannelStore.Remove(id);
			var model = WatchedChannels.FirstOrDefault(c => c.Id == id);
			if (model is not null)
			{
				Retract(model);
			}
			return Task.CompletedTask;
		}

		/// <summary>
		/// A signed-in account in auth error cannot carry watched channels.
		/// </summary>
		private ConnectedChatModel? GetUsableAccount(ChatPlatform platform) =>
			ConnectedChats.FirstOrDefault(c => c.Platform == platform && c.IsSignedInAccount && !c.IsAuthError);

		/// <summary>Brings a platform's watched channels in line with what the provider can currently resume: retracts the lot, then re-subscribes the persisted list when there's a live sign-in to carry it.</summary>
		private void SyncWatchedChannels(ChatPlatform platform)
		{
			// Retract calls RemoveChat, which enters _chatsLock again; System.Threading.Lock
			// allows the same thread to re-enter.
			lock (_chatsLock)
			{
				foreach (var watched in WatchedChannels.Where(c => c.Platform == platform).ToList())
				{
					Retract(watched);
				}

				if (GetUsableAccount(platform) is null)
				{
					return;
				}
				try
				{
					// If loading fails, the platform is left with no watched channels until the
					// next sync.
					foreach (var record in _watchedChannelStore.LoadAll().Where(r => r.Platform == platform))
					{
						PublishWatchedChannel(record);
					}
				}
				catch (Exception ex)
				{
					_logger.LogWarning(ex, "Restoring watched {Platform} channels failed", platform);
				}
			}
		}

		private void PublishWatchedChannel(WatchedChatChannelRecord record)
		{
			// An invalid or relative stored URL falls back to URI.Blank.
			Uri thumbnail = Uri.TryCreate(record.AvatarUrl, UriKind.Absolute, out var avatar) ? avatar : URI.Blank;
			var userInfo = new ChatUserInfo(record.DisplayName, record.ChannelId, thumbnail, false);
			var authProvider = SelectAuthenticationProvider(record.Platform);
			// The watched channel is read through the signed-in account's auth provider, so it
			// depends on that token.
			var model = new ConnectedChatModel(
				record.Platform, userInfo,
				_chatClientFactory.Create(record.Platform, authProvider), GetProvider(record.Platform),
				_loggerFactory.CreateLogger<ConnectedChatModel>(), true)
			{
				Id = record.Id,
				IsWatchedChannel = true,
			};
			AddChat(model);
			_logger.LogInformation("Watching {Platform} channel '{Name}'.", record.Platform, record.DisplayName);
			ChatConnected?.Invoke(this, model);
			if (HasChatConsumers)
			{
				model.SetPollingActive(true);
			}
		}

		/// <summary>
		/// Watched and mock models never subscribe to AuthError, so no unhook is needed here.
		/// </summary>
		private void Retract(ConnectedChatModel model)
		{
			RemoveChat(model);
			ChatDisconnected?.Invoke(this, model);
			model.Dispose();
		}

		public void Dispose()
		{
			// Models are disposed before the providers and auth providers they were built from. No
			// events are raised.
			foreach (var chatModel in ConnectedChats)
			{
				chatModel.AuthError -= OnAccountAuthError;
				chatModel.Dispose();
			}
			_youtube.Dispose();
			_kick.Dispose();
			_twitch.Dispose();
			_youTubeAuthProvider.Dispose();
			_kickAuthProvider.Dispose();
			_twitchAuthProvider.Dispose();
		}

		private sealed class ChatConsumerRegistration(Action unregister) : IDisposable
		{
			private Action? _unregister = unregister;

			/// <summary>
			/// Interlocked.Exchange clears the callback atomically, so a repeated or concurrent
			/// Dispose decrements the count only once.
			/// </summary>
			public void Dispose() => Interlocked.Exchange(ref _unregister, null)?.Invoke();
		}
	}
}
