using System;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.ViewModels.Onboarding;

/// <summary>
/// Represents a partial tutorial that groups one or more tutorial contents from a tutorial.
/// </summary>
/// <seealso cref="Obvoto.WaveLink.ViewModels.Onboarding.TutorialBase" />
public class PartialTutorial : TutorialBase
{
	/// <summary>Occurs when tutorial is completed.</summary>
	public override event EventHandler HasFinished;

	/// <inheritdoc cref="ITutorial.TutorialNumber"/>
	public override int TutorialNumber { get; } = -1;

	/// <inheritdoc />
	public override bool HasPartialTutorials => false;

	/// <summary>Gets or sets the parent tutorial.</summary>
	public Tutorial ParentTutorial { get; set; }

	/// <summary>Gets the index of the tutorial content inside the page of the parent tutorial were this partial tutorial starts.</summary>
	public int StartIndex { get; }

	/// <summary>Gets the index of the tutorial content inside the page of the parent tutorial were this partial tutorial ends.</summary>
	public int EndIndex { get; }

	/// <summary>
	/// Initializes a new instance of the <see cref="PartialTutorial"/> class.
	/// </summary>
	/// <param name="startIndex">The index of the first tutorial content.</param>
	/// <param name="endIndex">The index of the last tutorial content.</param>
	/// <param name="titleKey">The key for the title of the tutorial.</param>
	/// <param name="manager">The localization manager.</param>
	/// <param name="settingsService">The settings service.</param>
	public PartialTutorial(int startIndex, int endIndex, string titleKey, ILocalizationManager manager, ISettingsService settingsService) : base(titleKey, manager, settingsService)
	{
		// Both are zero-based and inclusive positions in the parent's Pages; equal values cover a
		// single page.
		StartIndex = startIndex;
		EndIndex = endIndex;
	}
}
