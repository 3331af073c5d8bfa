using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Tests.Shared;
using Xunit;

namespace Obvoto.Tests.Studio;

// The chat's look is saved per prompter once the edits settle, and a new start shows the emote choices that
// were saved. The renderer's window is substituted.
public class ChatAppearanceTests
{
	[Fact]
	public void EmoteChoices_AreShownAgainAfterARestart()
	{
		var settings = SettingsTests.Open(new MockFileSystem());
		var clock = new FakeTimeProvider();
		ChatAppearanceViewModel Open() => new(new PrompterContentController(Substitute.For<IPrompterHost>(), NullLogger<PrompterContentController>.Instance),
			Substitute.For<IDispatcherQueueWrapper>(), settings, "PRO-1", new DebouncerFactory(clock));

		var appearance = Open();
		appearance.BttvEmotesEnabled = true;
		appearance.AnimatedEmotesEnabled = false;
		clock.Advance(TimeSpan.FromSeconds(1));

		var restarted = Open();
		Assert.Equal((true, false), (restarted.BttvEmotesEnabled, restarted.AnimatedEmotesEnabled));
	}
}
