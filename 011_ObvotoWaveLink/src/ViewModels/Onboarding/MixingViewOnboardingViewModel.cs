/*
 * Builds the onboarding tutorial list for the mixing view and decides whether the onboarding panel
 * starts open. The constructor creates four tutorials through a factory, passing each its position
 * in the list. It subscribes to the finish events of each tutorial and of any partial tutorials,
 * and to property changes of the top-level tutorials. IsOpen is then set from the stored "shown"
 * setting. When a tutorial's expanded flag changes, its partial tutorials are removed from the
 * flat list and, if the tutorial is expanded, put back right after it. Setting WasShown to true
 * persists the flag.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.WaveLink.Configuration;

namespace Obvoto.WaveLink.ViewModels.Onboarding;

public partial class MixingViewOnboardingViewModel : ObservableObject
{
    [ObservableProperty]
    public partial bool WasShown { get; set; }

    /// <summary>
    /// Raises no change notification; it is set from the stored setting in the constructor and set
    /// to true when any tutorial or partial tutorial finishes.
    /// </summary>
    public bool IsOpen { get; set; }

    public ObservableCollection<ITutorial> Tutorials { get; } = new();

    private readonly ISettingsService _settingsService;
    private readonly IObvotoLinkService _obvotoLinkService;

    public MixingViewOnboardingViewModel(ILocalizationManager localizationManager, ISettingsService settingsService, IAppThemeWatcher appThemeWatcher, IObvotoLinkService obvotoLinkService)
    {
        _settingsService = settingsService;
        _obvotoLinkService = obvotoLinkService;

        var tutorialFactory = new TutorialFactory(localizationManager, appThemeWatcher, settingsService);

        // Count is read before each Add, so the four tutorials receive positions 0, 1, 2 and 3.
        Tutorials.Add(tutorialFactory.CreateChannelTutorial(Tutorials.Count));
        Tutorials.Add(tutorialFactory.CreateMixTutorial(Tutorials.Count));
        Tutorials.Add(tutorialFactory.CreateHowToMonitorTutorial(Tutorials.Count));
        Tutorials.Add(tutorialFactory.CreateXLRProTutorial(Tutorials.Count));

        foreach (var tutorial in Tutorials)
        {
            tutorial.HasFinished += OnTutorialHasFinished;

            if (tutorial is Tutorial realTutorial)
            {
                // Partial tutorials are not in the list yet but share the finish handler, so
                // finishing one also opens the panel; a null list is treated as empty.
                foreach (var partialTutorial in realTutorial.PartialTutorials ?? [])
                {
                    partialTutorial.HasFinished += OnTutorialHasFinished;
                }
            }

            // Only top-level tutorials are watched here, so only their expand flag reorders the
            // list.
            tutorial.PropertyChanged += OnTutorialPropertyChanged;
        }

        IsOpen = !_settingsService.Get<bool>(WaveLinkSettings.WasMixerOnboardingShown);
    }

    private void OnTutorialHasFinished(object? sender, EventArgs e)
    {
        IsOpen = true;
    }

    private void OnTutorialPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Tutorial.ArePartialTutorialsExpanded))
        {
            if (sender is Tutorial tutorial)
            {
                UpdatePartialTutorials(tutorial);
            }
        }
    }

    /// <summary>
    /// Removing first and then reinserting keeps each partial tutorial in the list at most once,
    /// whether the tutorial was expanded or collapsed. Example: with [A, B, C] and B expanded with
    /// p1 and p2, the index is 1 + 1 = 2, and inserting at 2 and then 3 gives [A, B, p1, p2, C].
    /// </summary>
    private void UpdatePartialTutorials(Tutorial tutorial)
    {
        if (tutorial.PartialTutorials is null || !tutorial.PartialTutorials.Any())
        {
            return;
        }

        // remove all of them
        foreach (var partialTutorial in tutorial.PartialTutorials)
        {
            Tutorials.Remove(partialTutorial);
        }

        // add all of them after current position based on flag
        if (tutorial.ArePartialTutorialsExpanded)
        {
            var index = Tutorials.IndexOf(tutorial) + 1;

            foreach (var partialTutorial in tutorial.PartialTutorials)
            {
                // When the tutorial is last in the list, the index equals Count and the partial
                // tutorials are appended.
                if (index == Tutorials.Count)
                {
                    Tutorials.Add(partialTutorial);
                }
                else
                {
                    Tutorials.Insert(index, partialTutorial);
                }

                index++;
            }
        }
    }

    [RelayCommand]
    private async Task OpenAudioMixingVideoAsync()
    {
        await _obvotoLinkService.LaunchAsync("ewlhelp_mixer_tutorial");
    }

    /// <summary>
    /// Only a true value is written, so setting WasShown back to false leaves the stored flag
    /// unchanged.
    /// </summary>
    partial void OnWasShownChanged(bool value)
    {
        if (value)
        {
            _settingsService.Set(WaveLinkSettings.WasMixerOnboardingShown, true);
        }
    }
}
