/*
 * A YouTubeChatClient is built over a substituted IYouTubeLiveChatApi whose stream returns a
 * single batch of prepared messages. Each test drains ReadEventsAsync and casts every event to a
 * chat message to check its text and paid details. The last test reads the renderer's paid-message
 * data straight from JSON through the source-generated PrompterRenderingJsonContext.
 */
using System.Text.Json;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using NSubstitute;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Models.Chat.YouTube;
using Obvoto.Prompter.Models.Chat.YouTube.Protos;
using Obvoto.Prompter.Rendering;
using Xunit;
using MessageType = Obvoto.Prompter.Models.Chat.YouTube.Protos.LiveChatMessageSnippet.Types.TypeWrapper.Types.Type;

namespace Obvoto.Tests.Studio;

// A YouTube live chat as the prompter's chat client reads it from the chat stream (substituted): paid
// messages, a super chat without a comment and a super sticker, arrive with their display text, and one of more
// than 2,147 currency units with its amount in micros, which the renderer's paid-message data also reads.
public class YouTubeChatTests
{
	/// <summary>
	/// All messages in these tests share one author, so only the id, type and display text vary.
	/// </summary>
	private static LiveChatMessage Paid(string id, MessageType type, string displayMessage) => new()
	{
		Id = id,
		Snippet = new LiveChatMessageSnippet { Type = type, DisplayMessage = displayMessage },
		AuthorDetails = new LiveChatMessageAuthorDetails { ChannelId = "UC7", DisplayName = "Jane" },
	};

	[Fact]
	public async Task ASuperChatWithoutAComment_AndASuperSticker_Arrive()
	{
		var superChat = Paid("m1", MessageType.SuperChatEvent, "$5.00 from Jane");
		superChat.Snippet.SuperChatDetails = new LiveChatSuperChatDetails { AmountMicros = 5_000_000, Currency = "USD", AmountDisplayString = "$5.00", Tier = 2 };
		var sticker = Paid("m2", MessageType.SuperStickerEvent, "Jane sent a Super Sticker");
		sticker.Snippet.SuperStickerDetails = new LiveChatSuperStickerDetails
		{
			AmountMicros = 2_000_000, Currency = "USD", AmountDisplayString = "$2.00", Tier = 1, SuperStickerMetadata = new SuperStickerMetadata { StickerId = "s1", AltText = "Wave" },
		};
		var api = Substitute.For<IYouTubeLiveChatApi>();
		// ReturnsForAnyArgs answers every chat id with the same one-batch stream; after that batch
		// the stream ends.
		api.StreamListAsync(default!, default).ReturnsForAnyArgs(new[] { new LiveChatMessageListResponse { Items = { superChat, sticker }, OfflineAt = "2026-01-01T00:00:00Z" } }.ToAsyncEnumerable());
		var client = new YouTubeChatClient(api, Substitute.For<ILocalizationManager>(), NullLogger<YouTubeChatClient>.Instance, new FakeTimeProvider());

		var messages = new List<PrompterYouTubeChatMessage>();
		// A fresh ChatResumeState starts reading from the beginning of the stream.
		await foreach (var chatEvent in client.ReadEventsAsync(new ChatSourceKey("source-1", "chat-1", "UC1"), new ChatResumeState()))
		{
			messages.Add((PrompterYouTubeChatMessage)((ChatMessageEvent)chatEvent).Message);
		}

		Assert.Equal(["$5.00 from Jane", "Jane sent a Super Sticker"], messages.Select(message => message.Text));
		Assert.Equal(("$5.00", "s1"), (messages[0].SuperChat?.AmountDisplayString, messages[1].SuperSticker?.StickerId));
	}

	[Fact]
	public async Task APaidMessageOfMoreThan2147Units_ArrivesWithItsAmount()
	{
		var superChat = Paid("m1", MessageType.SuperChatEvent, "¥50,000 from Jane");
		// 50,000 JPY is 50,000,000,000 micros, past the 32-bit maximum of 2,147,483,647 (about
		// 2,147 units).
		superChat.Snippet.SuperChatDetails = new LiveChatSuperChatDetails { AmountMicros = 50_000_000_000, Currency = "JPY", AmountDisplayString = "¥50,000", Tier = 7 };
		var api = Substitute.For<IYouTubeLiveChatApi>();
		api.StreamListAsync(default!, default).ReturnsForAnyArgs(new[] { new LiveChatMessageListResponse { Items = { superChat }, OfflineAt = "2026-01-01T00:00:00Z" } }.ToAsyncEnumerable());
		var client = new YouTubeChatClient(api, Substitute.For<ILocalizationManager>(), NullLogger<YouTubeChatClient>.Instance, new FakeTimeProvider());

		// Cut off in time: a message that fails to convert makes the pump wait for a reconnect on the fake clock.
		using var stop = new CancellationTokenSource(TimeSpan.FromSeconds(5));
		// SingleAsync also fails if a second event arrives, and the token ends the wait if none
		// arrives.
		var chatEvent = await client.ReadEventsAsync(new ChatSourceKey("source-1", "chat-1", "UC1"), null, stop.Token).SingleAsync(stop.Token);

		// Comparing as long? keeps the full 64-bit amount in the check.
		Assert.Equal<long?>(50_000_000_000, ((PrompterYouTubeChatMessage)((ChatMessageEvent)chatEvent).Message).SuperChat?.AmountMicros);
	}

	[Fact]
	public void ThePaidMessagesRendererData_IsReadWithAnAmountOfMoreThan2147Units()
	{
		// Both records are read with an amount past 32 bits, the same number the chat message
		// carries.
		Assert.Equal<long?>(50_000_000_000, JsonSerializer.Deserialize(
			"""{"amountMicros":50000000000,"currency":"JPY","amountDisplayString":"¥50,000","tier":7}""", PrompterRenderingJsonContext.Default.PrompterSuperChatData)?.AmountMicros);
		Assert.Equal<long?>(50_000_000_000, JsonSerializer.Deserialize(
			"""{"stickerId":"s1","altText":"Wave","amountMicros":50000000000,"currency":"JPY","amountDisplayString":"¥50,000","tier":7}""", PrompterRenderingJsonContext.Default.PrompterSuperStickerData)?.AmountMicros);
	}
}
