/*
 * Builds the chat renderer's localized texts by looking up three fixed resource keys.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Configuration;

internal static class LocalizedPrompterChatStrings
{
	/// <summary>
	/// The strings are read once, when the call is made.
	/// </summary>
	public static PrompterChatStrings Create(ILocalizationManager localization)
		=> new()
		{
			JumpToLatestText = localization.Get("Chat_JumpToLatestText"),
			StatusLive = localization.Get("Chat_StatusLiveText"),
			StatusOffline = localization.Get("Chat_StatusOfflineText")
		};
}
