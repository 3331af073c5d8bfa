using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.ViewModels;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// W5: the loading screen follows the start-up steps reported through the loading status service, with the
// counts a step carries; a later step never shows an earlier step's counts.
public class StartupScreenTests
{
    [Fact]
    public void LoadingScreen_ShowsEachStartupStepWithItsOwnCounts()
    {
        var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
        dispatcher.TryEnqueue(Arg.Any<DispatcherQueueHandler>()).Returns(call =>
        {
            call.Arg<DispatcherQueueHandler>()();
            return true;
        });
        var status = new LoadingStatusService();
        status.SetStatus(LoadingStatus.CheckingDriver);
        using var screen = new LoadingViewModel(status, dispatcher, NullLogger<LoadingViewModel>.Instance);
        Assert.Equal(LoadingStatus.CheckingDriver, screen.Status);

        status.SetStatus(LoadingStatus.ScanningPluginProgress, 3, 12);
        Assert.Equal(LoadingStatus.ScanningPluginProgress, screen.Status);
        Assert.Equal([3, 12], screen.StatusFormatArgs);

        status.SetStatus(LoadingStatus.LoadingConfiguration);
        Assert.Equal(LoadingStatus.LoadingConfiguration, screen.Status);
        Assert.Empty(screen.StatusFormatArgs);
    }
}
