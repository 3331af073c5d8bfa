/*
 * Builds the four onboarding tutorials shown in the mixer: each method puts together an ordered
 * list of TutorialContentViewModel pages from localization keys and image path templates, then
 * wraps them in a Tutorial under a fixed title key. That title key also indexes the completion
 * state that TutorialBase reads and writes through the settings service, so it must stay stable
 * and unique per tutorial. Only the XLR pro tutorial adds PartialTutorial objects, which group
 * ranges of its pages so each range can be completed on its own.
 */
using System.Collections.Generic;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;

namespace Obvoto.WaveLink.ViewModels.Onboarding;

/// <summary>
/// Factory to create <see cref="Tutorial"/> and <see cref="PartialTutorial"/>.
/// </summary>
public class TutorialFactory
{
	// Fields
	private readonly ILocalizationManager _localizationManager;
	/// <summary>
	/// Not used by the factory itself; every content page receives it along with its path template.
	/// </summary>
	private readonly IAppThemeWatcher _appThemeWatcher;
	/// <summary>
	/// Every Tutorial and PartialTutorial gets this service. TutorialBase uses it in its
	/// constructor to restore saved completion and writes it again whenever IsCompleted changes.
	/// </summary>
	private readonly ISettingsService _settingsService;

	/// <summary>
	/// Initializes a new instance of the <see cref="TutorialFactory"/> class.
	/// </summary>
	/// <param name="manager">The localization manager.</param>
	/// <param name="appThemeWatcher">The watcher for the app theme.</param>
	/// <param name="settingsService">The settings service.</param>
	public TutorialFactory(ILocalizationManager manager, IAppThemeWatcher appThemeWatcher, ISettingsService settingsService)
	{
		// All tutorials made by one factory share these three service instances.
		_localizationManager = manager;
		_appThemeWatcher = appThemeWatcher;
		_settingsService = settingsService;
	}

	/// <summary>
	/// Creates the channel tutorial.
	/// </summary>
	/// <param name="tutorialNumber">The index of the tutorial.</param>
	/// <returns>Tutorial</returns>
	public Tutorial CreateChannelTutorial(int tutorialNumber)
	{
		// Page order matters: GoNext and GoBack step through Pages by index, and the last entry is
		// where GoNext closes the tutorial.
		IList<TutorialContentViewModel> tutorialContentViewModels =
		[
			new TutorialContentViewModel(
				"Onboarding_CreateChannel_Title",
				["Onboarding_CreateChannel_Description_1", "Onboarding_CreateChannel_Description_2"],
				"ms-appx:///Assets/Onboarding/CreateChannel/{0}/CreateChannel.png",
				_appThemeWatcher,
				_localizationManager
			),
			new TutorialContentViewModel(
				"Onboarding_ChooseApp_Title",
				["Onboarding_ChooseApp_Description"],
				"ms-appx:///Assets/Onboarding/CreateChannel/{0}/ChooseApp.png",
				_appThemeWatcher,
				_localizationManager
			),
			new TutorialContentViewModel(
				"Onboarding_RouteChannel_Title",
				["Onboarding_RouteChannel_Description"],
				"ms-appx:///Assets/Onboarding/CreateChannel/{0}/RouteChannel.png",
				_appThemeWatcher,
				_localizationManager
			),
			new TutorialContentViewModel(
				"Onboarding_EditChannel_Title",
				["Onboarding_EditChannel_Description"],
				"ms-appx:///Assets/Onboarding/CreateChannel/{0}/EditChannel.png",
				_appThemeWatcher,
				_localizationManager
			),
			new TutorialContentViewModel(
				"Onboarding_AddMoreApps_Title",
				["Onboarding_AddMoreApps_Description"],
				"ms-appx:///Assets/Onboarding/CreateChannel/{0}/AddMoreApps.png",
				_appThemeWatcher,
				_localizationManager
			)
		];

		// The title key is also the key in the saved completion dictionary, so renaming it drops
		// any stored completion. The number passed in is an index; Tutorial shows it plus one, so
		// 0 becomes 1. With no partials, finishing the last page is enough to mark it completed.
		return new Tutorial(
			tutorialNumber,
			"Onboarding_Mixer_Tutorial_1",
			tutorialContentViewModels,
			_localizationManager,
			_settingsService
		);
	}

	/// <summary>
	/// Creates the mix tutorial.
	/// </summary>
	/// <param name="tutorialNumber">The index of the tutorial.</param>
	/// <returns>Tutorial</returns>
	public Tutorial CreateMixTutorial(int tutorialNumber)
	{
		// Five pages; as in the channel tutorial, only the first page has two description keys.
		IList<TutorialContentViewModel> tutorialContentViewModels =
		[
			new TutorialContentViewModel(
				"Onboarding_CreateMix_Title",
				["Onboarding_CreateMix_Description_1", "Onboarding_CreateMix_Description_2"],
				"ms-appx:///Assets/Onboarding/CreateMix/{0}/CreateMix.png",
				_appThemeWatcher,
				_localizationManager
			),
			new TutorialContentViewModel(
				"Onboarding_EditMix_Title",
				["Onboarding_EditMix_Description"],
				"ms-appx:///Assets/Onboarding/CreateMix/{0}/EditMix.png",
				_appThemeWatcher,
				_localizationManager
			),
			new TutorialContentViewModel(
				"Onboarding_RenameMix_Title",
				["Onboarding_RenameMix_Description"],
				"ms-appx:///Assets/Onboarding/CreateMix/{0}/RenameMix.png",
				_appThemeWatcher,
				_localizationManager
			),
			new TutorialContentViewModel(
				"Onboarding_ChooseOutput_Title",
				["Onboarding_ChooseOutput_Description"],
				"ms-appx:///Assets/Onboarding/CreateMix/{0}/ChooseOutput.png",
				_appThemeWatcher,
				_localizationManager
			),
			new TutorialContentViewModel(
				"Onboarding_UseInApps_Title",
				["Onboarding_UseInApps_Description"],
				"ms-appx:///Assets/Onboarding/CreateMix/{0}/UseInApps.png",
				_appThemeWatcher,
				_localizationManager
			)
		];

		// This key differs from the other tutorials' keys; two tutorials with the same key would
		// share one saved completion flag.
		return new Tutorial(
			tutorialNumber,
			"Onboarding_Mixer_Tutorial_2",
			tutorialContentViewModels,
			_localizationManager,
			_settingsService
		);
	}

	/// <summary>
	/// Creates the monitoring tutorial.
	/// </summary>
	/// <param name="tutorialNumber">The index of the tutorial.</param>
	/// <returns>Tutorial</returns>
	public Tutorial CreateHowToMonitorTutorial(int tutorialNumber)
	{
		// With only two pages, GoNext on page 0 moves to page 1, and GoNext on page 1 completes
		// and closes the tutorial.
		IList<TutorialContentViewModel> tutorialContentViewModels =
		[
			new TutorialContentViewModel(
				"Onboarding_ListenToMix_Title",
				["Onboarding_ListenToMix_Description_ListeningToDropDown"],
				"ms-appx:///Assets/Onboarding/HowToMonitor/{0}/ListenToMix.png",
				_appThemeWatcher,
				_localizationManager
			),
			new TutorialContentViewModel(
				"Onboarding_MonitorDevice_Title",
				["Onboarding_MonitorDevice_Description_OnDropDown"],
				"ms-appx:///Assets/Onboarding/HowToMonitor/{0}/MonitorDevice.png",
				_appThemeWatcher,
				_localizationManager
			)
		];

		// No partial list is passed, so Tutorial creates an empty one and HasPartialTutorials is
		// false.
		return new Tutorial(
			tutorialNumber,
			"Onboarding_Mixer_Tutorial_3",
			tutorialContentViewModels,
			_localizationManager,
			_settingsService
		);
	}

	/// <summary>
	/// Creates the XLR pro tutorial.
	/// </summary>
	/// <returns>Tutorial</returns>
	public Tutorial CreateXLRProTutorial(int tutorialNumber)
	{
		// Six pages at positions 0 to 5; the partial tutorials below refer to them by these
		// positions.
		IList<TutorialContentViewModel> tutorialContentViewModels =
		[
			new TutorialContentViewModel(
				 "Onboarding_XLRPro_SelfMonitoring_Title",
				 ["Onboarding_XLRPro_SelfMonitoring_Description"],
				 "ms-appx:///Assets/Onboarding/XLRPro/{0}/SelfMonitoring.png",
				 _appThemeWatcher,
				 _localizationManager
			),
			new TutorialContentViewModel(
				 "Onboarding_XLRPro_DirectMonitoring_Title",
				 ["Onboarding_XLRPro_DirectMonitoring_Description"],
				 "ms-appx:///Assets/Onboarding/XLRPro/{0}/DirectMonitoring.png",
				 _appThemeWatcher,
				 _localizationManager
			 ),
			 new TutorialContentViewModel(
				 "Onboarding_XLRPro_DuckingSetup_Title",
				 ["Onboarding_XLRPro_DuckingSetup_Description"],
				 "ms-appx:///Assets/Onboarding/XLRPro/{0}/DuckingSetup.png",
				 _appThemeWatcher,
				 _localizationManager
			 ),
			 new TutorialContentViewModel(
				 "Onboarding_XLRPro_DuckingPerMix_Title",
				 ["Onboarding_XLRPro_DuckingPerMix_Description"],
				 "ms-appx:///Assets/Onboarding/XLRPro/{0}/DuckingPerMix.png",
				 _appThemeWatcher,
				 _localizationManager
			 ),
			new TutorialContentViewModel(
				 "Onboarding_XLRPro_Maximizer_Title",
				 ["Onboarding_XLRPro_Maximizer_Description"],
				 "ms-appx:///Assets/Onboarding/XLRPro/{0}/Maximizer.png",
				 _appThemeWatcher,
				 _localizationManager
			 ),
			 new TutorialContentViewModel(
				 "Onboarding_XLRPro_ChannelBoost_Title",
				 ["Onboarding_XLRPro_ChannelBoost_Description"],
				 "ms-appx:///Assets/Onboarding/XLRPro/{0}/ChannelBoost.png",
				 _appThemeWatcher,
				 _localizationManager
			 )
		];

		// StartIndex and EndIndex are inclusive positions in the page list above. For (2, 3),
		// UpdateIsCompletedStates takes Skip(2).Take(3 - 2 + 1 = 2), covering the two ducking
		// pages. Together these five ranges cover positions 0 to 5 once each. A partial becomes
		// completed once every page in its range is visited, and its own key stores that state
		// separately.
		IList<PartialTutorial> partialTutorials =
		[
			new PartialTutorial(0, 0, "Onboarding_Mixer_Tutorial_Partial_XLRPro_SelfMonitoring", _localizationManager, _settingsService),
			new PartialTutorial(1, 1, "Onboarding_Mixer_Tutorial_Partial_XLRPro_DirectMonitoring", _localizationManager, _settingsService),
			new PartialTutorial(2, 3, "Onboarding_Mixer_Tutorial_Partial_XLRPro_Ducking", _localizationManager, _settingsService),
			new PartialTutorial(4, 4, "Onboarding_Mixer_Tutorial_Partial_XLRPro_Maximizer", _localizationManager, _settingsService),
			new PartialTutorial(5, 5, "Onboarding_Mixer_Tutorial_Partial_XLRPro_ChannelBoost", _localizationManager, _settingsService)
		];

		// Tutorial sets ParentTutorial on each partial. Because partials are present, GoNext on
		// the last page marks the whole tutorial completed only if every partial is already
		// completed; visiting all pages also sets it.
		return new Tutorial(
			tutorialNumber,
			"Onboarding_Mixer_Tutorial_4",
			tutorialContentViewModels,
			_localizationManager,
			_settingsService,
			partialTutorials
		);
	}
}
