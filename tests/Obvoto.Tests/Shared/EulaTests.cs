/*
 * Builds the EULA view model in a service container over a mock file system for settings and
 * NSubstitute fakes for the environment and registry, so exits and registry reads are recorded,
 * not performed. StartApp builds a fresh container over the same file system, so a second call
 * models a restart that reads what the first stored.
 */
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Eula;
using Obvoto.BaseClasses.WinUI.Settings;
using Xunit;

namespace Obvoto.Tests.Shared;

// The EULA gate as the frame registers it; the process exit and the registry are the machine's.
public class EulaTests
{
    private const int EulaNotAcceptedExitCode = unchecked((int)0x80240023);
    private readonly MockFileSystem _fileSystem = new();
    private readonly IEnvironmentWrapper _environment = Substitute.For<IEnvironmentWrapper>();
    private readonly IRegistryWrapper _registry = Substitute.For<IRegistryWrapper>();

    private EulaViewModel StartApp()
    {
        var configuration = Substitute.For<IApplicationConfiguration>();
        // Registry key the view model reads; it must match the one the registry test stubs.
        configuration.RegistryPath.Returns(@"Software\Obvoto\Wave Link");
        return new ServiceCollection()
            .AddLogging()
            .AddSingleton<ISettingsService>(SettingsTests.Open(_fileSystem))
            .AddSingleton(_environment)
            .AddSingleton(_registry)
            .AddSingleton(configuration)
            .AddSingleton<EulaViewModel>()
            .BuildServiceProvider()
            .GetRequiredService<EulaViewModel>();
    }

    [Fact]
    public void NotAccepted_Exits_AndAnAcceptanceIsStoredForTheNextStart()
    {
        var eula = StartApp();
        eula.ExitIfEulaIsNotAccepted();
        _environment.Received(1).Exit(EulaNotAcceptedExitCode);

        eula.AcceptEulaCommand.Execute(null);
        var restarted = StartApp();
        restarted.ExitIfEulaIsNotAccepted();

        Assert.True(restarted.IsEulaAccepted);
        // The restarted instance does not exit, so the count stays at the one exit from before
        // acceptance.
        _environment.Received(1).Exit(Arg.Any<int>());
    }

    [Fact]
    public void AcceptanceFoundOnlyInTheRegistry_CountsAndIsCopiedIntoTheSettings()
    {
        // Only this exact key, value name and default give true; the settings file holds nothing
        // yet.
        _registry.GetBool(RegistryHive.CurrentUser, @"Software\Obvoto\Wave Link", "IsEulaAccepted", false).Returns(true);

        Assert.True(StartApp().IsEulaAccepted);

        Assert.True(SettingsTests.Open(_fileSystem).Get(CommonUiSettings.IsEulaAccepted));
    }
}
