/*
 * Drives a three-page device wizard through IWizardEngine's commands, the way its host page does.
 * Record subscribes to the five wizard events and returns a list that grows in the order they are
 * raised, so each test can check which events fired and how often. The first test walks the pages,
 * overruns both ends and repeats Skip and Close. The theory checks when Back on the first page
 * returns to the welcome page.
 */
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.ViewModels.Onboarding;
using Xunit;

namespace Obvoto.Tests.Shared;

// The onboarding wizard frame driven as the wizard host page drives it, through IWizardEngine's commands.
public class OnboardingFlowTests
{
    /// <summary>
    /// The page keys; their order in Pages sets indexes 0 to 2.
    /// </summary>
    private enum Page { Connect, Gain, Finish }

    // A device wizard as the programs declare theirs: its pages, and whether Back on the first page goes to the welcome page.
    private sealed class DeviceWizard : WizardPageFlowViewModel<Page>
    {
        /// <summary>
        /// Read through the ReturnsToWelcomePage override.
        /// </summary>
        private readonly bool _returnsToWelcomePage;
        private readonly bool _skipWelcomePage;

        public DeviceWizard(bool returnsToWelcomePage = false, bool skipWelcomePage = false)
        {
            _returnsToWelcomePage = returnsToWelcomePage;
            _skipWelcomePage = skipWelcomePage;
            // Connect, Gain and Finish become indexes 0, 1 and 2.
            Pages = [Page.Connect, Page.Gain, Page.Finish];
        }

        protected override bool ReturnsToWelcomePage => _returnsToWelcomePage;

        public override bool SkipWelcomePage => _skipWelcomePage;
    }

    /// <summary>
    /// Events land in the list in the order they are raised; the list is returned for asserts.
    /// </summary>
    private static List<string> Record(IWizardEngine wizard)
    {
        var events = new List<string>();
        wizard.WizardStarted += (_, _) => events.Add("started");
        wizard.WizardCompleted += (_, _) => events.Add("completed");
        wizard.WizardSkipped += (_, _) => events.Add("skipped");
        wizard.WizardClosed += (_, _) => events.Add("closed");
        wizard.WizardReturnedToWelcome += (_, _) => events.Add("welcome");
        return events;
    }

    [Fact]
    public void Wizard_MovesNextAndBack_CompletesOnTheLastPage_AndSkipsAndClosesOnce()
    {
        IWizardEngine wizard = new DeviceWizard();
        var events = Record(wizard);

        wizard.StartWizardCommand.Execute(null);
        wizard.NextPageCommand.Execute(null);
        wizard.PreviousPageCommand.Execute(null);
        // A second Previous on index 0 stays there and, with the default flags, raises no welcome
        // event.
        wizard.PreviousPageCommand.Execute(null);
        Assert.Equal(0, wizard.CurrentPageIndex);
        Assert.False(wizard.IsBackButtonVisible);

        wizard.NextPageCommand.Execute(null);
        wizard.NextPageCommand.Execute(null);
        // Three Nexts from index 0: two reach Finish, and the third, on the last page, completes
        // the wizard instead of moving on.
        wizard.NextPageCommand.Execute(null);
        Assert.Equal(2, wizard.CurrentPageIndex);

        wizard.SkipWizardCommand.Execute(null);
        // Repeated Skip and Close each appear once in the events.
        wizard.SkipWizardCommand.Execute(null);
        wizard.CloseWizardCommand.Execute(null);
        wizard.CloseWizardCommand.Execute(null);
        Assert.Equal(["started", "completed", "skipped", "closed"], events);
    }

    [Theory]
    [InlineData(true, false, true)]
    [InlineData(true, true, false)]
    [InlineData(false, false, false)]
    public void BackOnTheFirstPage_GoesToTheWelcomePageOnlyWhenTheFlowShowsOne(bool returnsToWelcomePage, bool skipWelcomePage, bool expected)
    {
        var wizard = new DeviceWizard(returnsToWelcomePage, skipWelcomePage);
        var events = Record(wizard);
        wizard.UpdateCurrentPageIndex(Page.Gain);
        // A value outside Pages is passed on purpose; the asserts only need one Previous to end on
        // index 0.
        wizard.UpdateCurrentPageIndex((Page)99);

        ((IWizardEngine)wizard).PreviousPageCommand.Execute(null);

        Assert.Equal(0, wizard.CurrentPageIndex);
        Assert.Equal(expected, wizard.IsBackButtonVisible);
        // The back button and the welcome event agree on every row.
        Assert.Equal(expected, events.Contains("welcome"));
    }
}
