/*
 * Builds tutorials from a TutorialFactory over a settings service on a mock file system, with
 * localization and theme substituted. A fresh factory on the same settings acts as a restart, so
 * completion has to be saved there. The test walks the pages through PageIndex and GoNext, setting
 * HasBeenVisited on each page.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.WaveLink.ViewModels.Onboarding;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// A tutorial with sections is done only when every section's pages were shown; what is done stays done
// after a restart.
public class TutorialTests
{
    [Fact]
    public void XlrProTutorial_IsDoneWhenEverySectionWasSeen_AndStaysDone()
    {
        using var settings = new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
        // Each call makes a new factory on the shared settings, as a restart would.
        TutorialFactory Factory() => new(Substitute.For<ILocalizationManager>(), Substitute.For<IAppThemeWatcher>(), settings);
        var tutorial = Factory().CreateXLRProTutorial(3);
        var finished = 0;
        tutorial.HasFinished += (_, _) => finished++;

        // Clicking through to the end while the two ducking pages never showed.
        for (var page = 0; page < tutorial.Pages.Count; page++)
        {
            // The loop counter tracks PageIndex, so pages 2 and 3 are left unvisited while every
            // other page is marked.
            tutorial.Pages[tutorial.PageIndex].HasBeenVisited = page is not (2 or 3);
            tutorial.GoNext();
        }

        // After the last page, GoNext returns to page 0; with two pages unseen, HasFinished is not
        // raised.
        Assert.Equal(0, tutorial.PageIndex);
        Assert.False(tutorial.IsCompleted);
        Assert.Equal(0, finished);
        // Only the third of the five sections holds the unseen pages.
        Assert.Equal([true, true, false, true, true], tutorial.PartialTutorials.Select(section => section.IsCompleted));

        tutorial.Pages[2].HasBeenVisited = true;
        tutorial.Pages[3].HasBeenVisited = true;

        // Marking the two pages completes the tutorial without another GoNext.
        Assert.True(tutorial.IsCompleted);
        Assert.Equal(4, tutorial.TutorialNumber);
        var afterRestart = Factory().CreateXLRProTutorial(3);
        Assert.True(afterRestart.IsCompleted);
        Assert.All(afterRestart.PartialTutorials, section => Assert.True(section.IsCompleted));
        // The mix tutorial keeps its own state and stays open.
        Assert.False(Factory().CreateMixTutorial(1).IsCompleted);
    }
}
