/*
 * Builds the prompter renderer's localized countdown and outline texts from four fixed resource
 * keys.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Configuration;

internal static class LocalizedPrompterScriptStrings
{
	/// <summary>
	/// Each call reads the keys afresh and returns a new object.
	/// </summary>
	public static PrompterScriptStrings Create(ILocalizationManager localization)
	{
		return new PrompterScriptStrings
		{
			CountdownPrimaryText = localization.Get("PrompterRenderer_Countdown_Title"),
			CountdownSecondaryText = localization.Get("PrompterRenderer_Countdown_SubTitle"),
			OutlineStartFallback = localization.Get("PrompterRenderer_Outline_StartFallback"),
			OutlineStartFormat = localization.Get("PrompterRenderer_Outline_StartFormat")
		};
	}
}
