using Obvoto.Prompter.Models.Chat.Twitch.Api;
using Obvoto.Prompter.Rendering;
using Xunit;

namespace Obvoto.Tests.Studio;

// A Twitch chat message's fragments as the prompter hands them to its renderer: a GIF fragment keeps its kind.
public class TwitchChatTests
{
	[Fact]
	public void AGifFragment_IsGivenTheRenderersGifKind() =>
		Assert.Equal(PrompterChatFragmentType.Gif, TwitchChatFragmentType.Gif.ToPrompterChatFragmentType());
}
