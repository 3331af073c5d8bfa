using System.IO.Abstractions;
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Services.Auth;
using Obvoto.Prompter.Services.Chat;
using Obvoto.Tests.Shared;
using Xunit;
using static Obvoto.Prompter.Datatypes.Enums.WatchedChannelAddResult;

namespace Obvoto.Tests.Studio;

// The prompter's chat accounts. A saved Kick sign-in comes back at start under the name the platform reports;
// the account can watch other channels, each once and never its own, and the watched channels are kept in the settings
// for the next start. A sign-in the platform rejected last time shows under its saved name, marked for a new sign-in,
// and carries no watched channels. A live account whose chat can't be read yet waits for its next poll. The platform
// and its sign-in are substituted.
public class ChatAccountTests
{
	private readonly IFileSystem _fileSystem = new MockFileSystem();
	private readonly IChatAuthProvider _kickSignIn = Substitute.For<IChatAuthProvider>();
	private readonly IChatPlatformProvider _kick = Substitute.For<IChatPlatformProvider>();

	public ChatAccountTests()
	{
		_kickSignIn.Token.Returns(Token());
		_kick.GetUserAsync(default).ReturnsForAnyArgs(Channel("Jane", "42"));
		_kick.FindChannelAsync(default!, default).ReturnsForAnyArgs(call => (string)call[0] switch
		{
			"streamer" => Channel("Streamer", "77"),
			"jane" => Channel("Jane", "42"),
			"busy" => throw new ChatQuotaExceededException(),
			_ => null,
		});
	}

	private static PersistedToken Token(bool needsReauth = false) => new("access", "refresh", 3600, DateTimeOffset.UtcNow, [], "Jane", needsReauth);

	private static ChatUserInfo Channel(string name, string id) => new(name, id, new Uri($"https://kick.example/{id}.png"));

	private async Task<ChatService> StartAsync()
	{
		var platforms = Substitute.For<IChatPlatformProviderFactory>();
		platforms.Create(default, default!).ReturnsForAnyArgs(call => (ChatPlatform)call[0] == ChatPlatform.Kick ? _kick : Substitute.For<IChatPlatformProvider>());
		var demoAccounts = Substitute.For<IMockChatAccountStore>();
		demoAccounts.LoadAll().Returns([]);
		var chat = new ChatService(Substitute.For<IChatAuthProvider>(), _kickSignIn, Substitute.For<IChatAuthProvider>(), platforms, Substitute.For<IChatClientFactory>(),
			Substitute.For<IChatProfileImageCache>(), demoAccounts, new WatchedChatChannelStore(SettingsTests.Open(_fileSystem)), NullLoggerFactory.Instance);
		await chat.InitializeAsync();
		return chat;
	}

	[Fact]
	public async Task ASignedInAccount_WatchesEachOtherChannelOnce_AndKeepsThemForTheNextStart()
	{
		var chat = await StartAsync();
		var account = Assert.Single(chat.ConnectedChats);
		Assert.Equal(("Jane", false), (account.DisplayName, account.IsAuthError));
		_kickSignIn.Received(1).SaveDisplayName("Jane");

		Assert.Equal([Added, AlreadyAdded, AlreadyAdded, NotFound, QuotaExceeded, NotSignedIn], [
			await chat.AddWatchedChannelAsync(ChatPlatform.Kick, "streamer"),
			await chat.AddWatchedChannelAsync(ChatPlatform.Kick, "streamer"),
			await chat.AddWatchedChannelAsync(ChatPlatform.Kick, "jane"),
			await chat.AddWatchedChannelAsync(ChatPlatform.Kick, "nobody"),
			await chat.AddWatchedChannelAsync(ChatPlatform.Kick, "busy"),
			await chat.AddWatchedChannelAsync(ChatPlatform.Twitch, "streamer"),
		]);

		var restarted = await StartAsync();
		Assert.Equal(["Streamer"], restarted.WatchedChannels.Select(channel => channel.DisplayName));
	}

	[Fact]
	public async Task ARejectedSignIn_ShowsUnderItsSavedName_AndWatchesNothing()
	{
		await (await StartAsync()).AddWatchedChannelAsync(ChatPlatform.Kick, "streamer");
		_kickSignIn.Token.Returns(Token(needsReauth: true));

		var chat = await StartAsync();

		var account = Assert.Single(chat.ConnectedChats);
		Assert.Equal(("Jane", true), (account.DisplayName, account.IsAuthError));
		await _kick.Received(1).GetUserAsync(Arg.Any<CancellationToken>());
		Assert.Empty(chat.WatchedChannels);
		Assert.Equal(NotSignedIn, await chat.AddWatchedChannelAsync(ChatPlatform.Kick, "streamer"));
	}

	[Fact]
	public async Task ALiveAccountWhoseChatCantBeReadYet_IsNotPolledAgainAtOnce()
	{
		_kick.GetIsLiveAsync(default!, default).ReturnsForAnyArgs(async _ =>
		{
			await Task.Yield();
			return new LiveStatus(true, 5);
		});
		var chat = await StartAsync();

		using (chat.RegisterChatConsumer())
		{
			await Task.Delay(500);
		}

		await _kick.Received(1).GetIsLiveAsync(Arg.Any<string>(), Arg.Any<CancellationToken>());
	}
}
