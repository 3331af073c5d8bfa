/*
 * The test builds the real DriverUpdateService, whose DeviceUpdateManager fetches the device
 * manifest through a local feed handler. Substitutes report the driver as installed, and the test
 * checks the prompt flag after InitializeAsync.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.DriverUpdate;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// With the driver installed, Wave Link prompts for a driver update only when the device manifest offers a
// driver newer than 3.0.0.
public class DriverUpdateOfferTests
{
	[Theory]
	[InlineData("3.0.0", false)]
	[InlineData("3.0.1", true)]
	public async Task OfferedDriver_IsAnUpdateOnlyAbove300(string offered, bool prompts)
	{
		// The manifest file is kept in a new temporary folder, which the finally block deletes.
		var folder = Directory.CreateTempSubdirectory("obvoto-tests").FullName;
		try
		{
			// The feed handler from UpdateCheckAtLaunchTests serves this body, which lists one
			// driver entry under the service's DriverName with the offered version.
			var feed = new UpdateCheckAtLaunchTests.Feed
			{
				Body = $$"""{"appDevices":[{"name":"{{DriverUpdateService.DriverName}}","drivers":[{"version":"{{offered}}","downloadUrl":"http://updates.test/driver.exe"}]}]}""",
			};
			var urls = Substitute.For<IUpdateUrlProvider>();
			urls.DeviceUpdateUri.Returns(new Uri("http://updates.test/wavelink/stable/devices.json"));
			var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
			// The dispatcher runs each queued action at once on the calling thread, so work meant
			// for the UI thread is done before the call returns.
			dispatcher.EnqueueAsync(Arg.Any<Action>(), Arg.Any<DispatcherQueuePriority>()).Returns(call =>
			{
				call.Arg<Action>()();
				return Task.CompletedTask;
			});
			// Both checks report the driver as present.
			var probe = Substitute.For<IDriverPresenceProbe>();
			probe.IsVirtualAudioDeviceRegistered().Returns(true);
			probe.IsDriverInstallerRegistered().Returns(true);
			var service = new DriverUpdateService(
				new DriverUpdateViewModel(dispatcher, Substitute.For<ILocalizationManager>(), Substitute.For<IServiceProvider>(), NullLogger<DriverUpdateViewModel>.Instance),
				new DriverUpdateModel(NullLogger<DriverUpdateModel>.Instance), Substitute.For<IApplicationConfiguration>(), NullLoggerFactory.Instance,
				Substitute.For<IAudioDeviceManager>(),
				new DeviceUpdateManager(urls, NullLogger<DeviceUpdateManager>.Instance, new HttpClient(feed), Path.Combine(folder, "manifest.json")),
				Substitute.For<IFactory<ILogger<DefaultDriverUpdateDefinition>>>(), Substitute.For<ITrustedInstallerExecutorFactory>(),
				Substitute.For<ITlSetupFxRegistryReader>(), probe, TimeProvider.System);

			await service.InitializeAsync(null);

			// Offering 3.0.0 does not prompt, while 3.0.1 does.
			Assert.Equal(prompts, service.ShouldShowDriverUpdatePrompt);
		}
		finally
		{
			Directory.Delete(folder, recursive: true);
		}
	}
}
