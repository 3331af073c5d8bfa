/*
 * Drives the loading view model and the driver and permissions service through a dispatcher
 * substitute that runs each queued handler at once, so every status or item change is visible to
 * the next assertion. The permission test builds the service through a service collection, so the
 * container creates PermissionMonitor with the same substitutes. The substituted capabilities and
 * driver return a failing value on the first call and a succeeding one on the next. Raising
 * PermissionStatusChanged gets the service to read the second value, and the matching item drops
 * out.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.AppLogic.Services.DriverUpdate;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.DriverAndPermissions;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// The loading screen follows the start-up steps reported through the loading status service, with the
// counts a step carries; a later step never shows an earlier step's counts. The driver and permissions screen is shown
// while the driver, the microphone or the location permission is still to do, and each item goes when it is done.
public class StartupScreenTests
{
    private readonly IDispatcherQueueWrapper _dispatcher = Substitute.For<IDispatcherQueueWrapper>();

    public StartupScreenTests()
    {
        // TryEnqueue runs the handler on the calling thread and reports success, so no UI
        // dispatcher is needed and updates happen synchronously.
        _dispatcher.TryEnqueue(Arg.Any<DispatcherQueueHandler>()).Returns(call =>
        {
            call.Arg<DispatcherQueueHandler>()();
            return true;
        });
    }

    [Fact]
    public void LoadingScreen_ShowsEachStartupStepWithItsOwnCounts()
    {
        var dispatcher = _dispatcher;
        var status = new LoadingStatusService();
        status.SetStatus(LoadingStatus.CheckingDriver);
        // The status set before the screen exists is picked up when the screen is created.
        using var screen = new LoadingViewModel(status, dispatcher, NullLogger<LoadingViewModel>.Instance);
        Assert.Equal(LoadingStatus.CheckingDriver, screen.Status);

        status.SetStatus(LoadingStatus.ScanningPluginProgress, 3, 12);
        Assert.Equal(LoadingStatus.ScanningPluginProgress, screen.Status);
        // The counts travel with the step as format arguments, 3 of 12 here.
        Assert.Equal([3, 12], screen.StatusFormatArgs);

        status.SetStatus(LoadingStatus.LoadingConfiguration);
        Assert.Equal(LoadingStatus.LoadingConfiguration, screen.Status);
        // A step set without counts clears the previous step's arguments.
        Assert.Empty(screen.StatusFormatArgs);
    }

    [Fact]
    public async Task DriverAndPermissionsScreen_ListsWhatIsLeftToDo_AndOnlyASuccessfulInstallClearsTheDriver()
    {
        var microphone = Substitute.For<IAppCapabilityWrapper>();
        microphone.SystemWidePermissionGranted.Returns(true);
        // Permission is granted system-wide, but the app-specific check answers false on the first
        // call and true on the next.
        microphone.GetApplicationSpecificPermissionGrantedAsync().Returns(false, true);
        var location = Substitute.For<IAppCapabilityWrapper>();
        // Granted reads false the first time and true after that, so the location item goes once
        // the event below gets the service to look again.
        location.Granted.Returns(false, true);
        var capabilities = Substitute.For<IAppCapabilityWrapperFactory>();
        // Capabilities are looked up by these exact names, "Microphone" and "location".
        capabilities.Create("Microphone").Returns(microphone);
        capabilities.Create("location").Returns(location);
        var driver = Substitute.For<IDriverUpdateService>();
        // The first install returns Error, the second Success.
        driver.InstallDriverSilentlyAsync().Returns(DriverUpdateResult.Error, DriverUpdateResult.Success);
        // As App.RegisterServices and AppLogicServices.Register register them.
        using var services = new ServiceCollection().AddLogging().AddSingleton(_dispatcher).AddSingleton(capabilities).AddSingleton(driver)
            .AddSingleton<IPermissionMonitor, PermissionMonitor>().AddSingleton<DriverAndPermissionsService>().BuildServiceProvider();
        var screen = services.GetRequiredService<DriverAndPermissionsService>();
        var changes = 0;
        screen.ActionItemsChanged += (_, _) => changes++;

        // Initialized has to be awaited before ActionItems is checked for all three items.
        Assert.True(await screen.Initialized);
        Assert.Equal([ActionItems.InstallDriver, ActionItems.RequestWaveLinkMicAccess, ActionItems.RequestLocationAccess], screen.ActionItems);
        location.PermissionStatusChanged += Raise.Event();
        microphone.PermissionStatusChanged += Raise.Event();
        // Each event removes only its own item; the driver item stays.
        Assert.Equal([ActionItems.InstallDriver], screen.ActionItems);
        Assert.False(screen.HasMicAccessActionItems);

        // The driver already reports itself installed, yet the Error result below keeps the driver
        // item.
        driver.IsDriverInstalled.Returns(true);
        Assert.Equal(DriverUpdateResult.Error, await screen.InstallDriverAsync());
        Assert.True(screen.HasActionItems);
        Assert.Equal(DriverUpdateResult.Success, await screen.InstallDriverAsync());
        Assert.False(screen.HasActionItems);
        // ActionItemsChanged fired three times in all, counted from subscription onwards.
        Assert.Equal(3, changes);
    }
}
