using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Configuration;

namespace Obvoto.WaveLink.ViewModels.Onboarding;

/// <summary>
/// Base class for tutorials, since tutorials and partial tutorials share much of the same properties.
/// </summary>
public abstract partial class TutorialBase : ObservableObject, ITutorial
{
	// Fields
	private readonly string _titleLocalizationKey;
	/// <summary>
	/// Kept so OnIsCompletedChanged can write the completion flag back under the same key it was
	/// read from.
	/// </summary>
	private readonly ISettingsService _settingsService;
	[ObservableProperty] private bool _isCompleted;
	[ObservableProperty] private bool _arePartialTutorialsExpanded;

	/// <summary>Occurs when tutorial is completed.</summary>
	public abstract event EventHandler HasFinished;

	/// <summary>Get the tutorial number.</summary>
	public abstract int TutorialNumber { get; }

	/// <summary>Gets the title.</summary>
	public string Title { get; }

	/// <summary>Returns <see langword="true"/> if the tutorial has partial tutorials, <see langword="false"/> otherwise.</summary>
	public abstract bool HasPartialTutorials { get; }

	/// <summary>
	/// Initializes a new instance of the <see cref="TutorialBase"/> class.
	/// </summary>
	/// <param name="titleKey">The localization key for the title.</param>
	/// <param name="manager">The localization manager.</param>
	/// <param name="settingsService">The settings service.</param>
	protected TutorialBase(string titleKey, ILocalizationManager manager, ISettingsService settingsService)
	{
		// The untranslated title key doubles as the settings key for completion, so renaming a key
		// in the factory resets that tutorial's saved completion.
		_titleLocalizationKey = titleKey;
		_settingsService = settingsService;

		Title = manager.Get(_titleLocalizationKey);

		// Assigned to the backing field rather than the property, so loading the saved state does
		// not fire OnIsCompletedChanged and write it straight back.
		_isCompleted = HasBeenCompleted(_settingsService, _titleLocalizationKey);
	}

	/// <summary>
	/// Check if the tutorial has been completed in the past via the <see cref="ISettingsService"/>.
	/// </summary>
	/// <param name="settingsService">The <see cref="ISettingsService"/> to use.</param>
	/// <param name="titleKey">The localization key for the title.</param>
	/// <returns>True if the tutorial has been completed before.</returns>
	private static bool HasBeenCompleted(ISettingsService settingsService, string titleKey)
	{
		IDictionary<string, bool> completedTutorials = settingsService.Get<IDictionary<string, bool>>(WaveLinkSettings.OnboardingTutorialState);

		// A key missing from the saved dictionary counts as not completed.
		return completedTutorials.ContainsKey(titleKey) && completedTutorials[titleKey];
	}

	/// <summary>
	/// Persists every change, including a reset to false, by rewriting the whole dictionary under
	/// OnboardingTutorialState.
	/// </summary>
	partial void OnIsCompletedChanged(bool value)
	{
		IDictionary<string, bool> completedTutorials = _settingsService.Get<IDictionary<string, bool>>(WaveLinkSettings.OnboardingTutorialState);
		// The indexer adds the key the first time a tutorial changes state and overwrites it
		// afterwards.
		completedTutorials[_titleLocalizationKey] = value;
		_settingsService.Set(WaveLinkSettings.OnboardingTutorialState, completedTutorials);
	}
}
