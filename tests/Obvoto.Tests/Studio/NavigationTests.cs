using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.Prompter.ViewModels.Onboarding;
using Obvoto.Studio.Common.Navigation;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Marketplace;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Obvoto.Studio.Views.Navigation;
using Obvoto.Tests.Shared;
using Xunit;

namespace Obvoto.Tests.Studio;

// Studio's sidebar as App registers it (its layout, StudioNavigationViewModel, the request factory that MainView
// asks for the page of the selected entry, the navigation interface the prompter adds its pages through). With no device
// the Devices section holds the "connect a device" entry, which leads to the no-device page; a device takes its place and
// is selected, unless a selection saved from the last run waits for its own device, and then the first device is chosen
// once enumeration is over. A prompter opens its onboarding wizard until it is onboarded, unless it first waits for the
// DisplayLink driver. The UI dispatcher is a queue the test runs; the marketplace and the device sessions are substituted.
public class NavigationTests
{
	private readonly Queue<DispatcherQueueHandler> _ui = new();
	private readonly ISettingsService _settings = SettingsTests.Open(new MockFileSystem());
	private readonly ServiceProvider _services;

	public NavigationTests()
	{
		var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		dispatcher.HasThreadAccess.Returns(true);
		dispatcher.TryEnqueue(Arg.Any<DispatcherQueueHandler>()).Returns(call => Enqueue(call.Arg<DispatcherQueueHandler>()));
		dispatcher.TryEnqueue(Arg.Any<DispatcherQueuePriority>(), Arg.Any<DispatcherQueueHandler>()).Returns(call => Enqueue(call.Arg<DispatcherQueueHandler>()));
		var localization = Substitute.For<ILocalizationManager>();
		localization.Get(default).ReturnsForAnyArgs(call => call[0]);
		_services = new ServiceCollection()
			.AddLogging()
			.AddSingleton(_settings)
			.AddSingleton(dispatcher)
			.AddSingleton(localization)
			.AddSingleton(Substitute.For<IBasicMarketplace>())
			.AddSingleton(Substitute.For<ILauncherWrapper>())
			.AddSingleton(Substitute.For<IDeviceSessionRegistry>())
			.AddSingleton(Substitute.For<IAppCapabilityMonitor>())
			.AddSingleton(Substitute.For<ICaptureDeviceNavigationParameterFactory>())
			.AddSingleton(Substitute.For<IPrompterWizardViewModelFactory>())
			.AddSingleton<MarketplaceViewModel>()
			.AddSidebarCustomization(StudioSidebarItems.Definition)
			.AddSingleton<StudioNavigationViewModel>()
			.AddSingleton<IStudioNavigationRequestFactory, StudioNavigationRequestFactory>()
			.AddSingleton<INavigationInterface, NavigationInterface>()
			.BuildServiceProvider();
	}

	private bool Enqueue(DispatcherQueueHandler handler)
	{
		_ui.Enqueue(handler);
		return true;
	}

	private void RunUi()
	{
		for (var i = 0; i < 100_000 && _ui.TryDequeue(out var handler); i++)
		{
			handler();
		}
	}

	private static SidebarNavigationEntry Device(string title) => new() { Title = title, Context = new MockedCameraDeviceNavigationContext() };

	private static bool IsConnectDevice(object? item) => item is SidebarNavigationEntry { Context: ConnectDeviceNavigationContext };

	[Fact]
	public void WithoutDevices_ConnectDeviceLeadsToTheNoDevicePage_AndADeviceTakesItsPlaceAndIsSelected()
	{
		var navigation = _services.GetRequiredService<StudioNavigationViewModel>();
		var finalized = 0;
		navigation.InitialSelectionFinalized += (_, _) => finalized++;
		navigation.FinalizeInitialSelection();
		navigation.FinalizeInitialSelection();
		RunUi();

		Assert.Equal(1, finalized);
		Assert.True(navigation.IsConnectDeviceEntrySelected);
		var request = _services.GetRequiredService<IStudioNavigationRequestFactory>().Resolve(navigation.SelectedNavigationItem, null!).Request;
		Assert.Equal(typeof(NoDevicePage), request?.PageType);

		// A prompter adds its page as Prompter.InitializeAsync does, through the navigation interface.
		var prompters = _services.GetRequiredService<INavigationInterface>();
		var prompter = prompters.AddDevice(new NavigationData("Prompter", new MockedPrompterDeviceNavigationContext()));
		RunUi();
		Assert.True(prompters.IsSelected(prompter));
		Assert.DoesNotContain(navigation.NavigationItems, IsConnectDevice);

		prompters.RemoveEntry(prompter);
		RunUi();
		Assert.Contains(navigation.NavigationItems, IsConnectDevice);
	}

	[Fact]
	public void ASavedSelection_KeepsOtherDevicesUnselected_UntilEnumerationEndsAndTheFirstDeviceIsChosen()
	{
		_settings.Set(Settings.LastSelectedNavigationKey, "capture:missing-device");
		var navigation = _services.GetRequiredService<StudioNavigationViewModel>();
		var first = Device("Facecam");
		navigation.AddDeviceEntry(first);
		navigation.AddDeviceEntry(Device("Cam Link"));
		RunUi();
		Assert.NotSame(first, navigation.SelectedNavigationItem);

		navigation.FinalizeInitialSelection();
		RunUi();
		Assert.Same(first, navigation.SelectedNavigationItem);
	}

	[Fact]
	public void APrompter_OpensTheWizardUntilOnboarded_UnlessItWaitsForTheDisplayLinkDriver()
	{
		Assert.True(PrompterOnboardingGate.RequiresOnboardingWizard(false, PrompterOnboardingGate.RequiresDisplayLinkGate(true, false)));
		Assert.False(PrompterOnboardingGate.RequiresOnboardingWizard(false, PrompterOnboardingGate.RequiresDisplayLinkGate(true, true)));
		Assert.False(PrompterOnboardingGate.RequiresOnboardingWizard(true, false));
		var wizard = new StudioNavigationResolution(new StudioNavigationRequest(typeof(WizardHostPage), "prompter"), null);
		Assert.False(PrompterOnboardingGate.ShouldReNavigateAfterDisplayLinkGate(wizard, typeof(WizardHostPage), "prompter"));
		Assert.True(PrompterOnboardingGate.ShouldReNavigateAfterDisplayLinkGate(wizard, typeof(NoDevicePage), "prompter"));
	}
}
