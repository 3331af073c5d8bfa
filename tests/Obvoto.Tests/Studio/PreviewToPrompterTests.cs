using System.Collections.ObjectModel;
using System.IO.Abstractions;
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Globalization;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.Core.Sidebar;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Models;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.EDID;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Services.PreviewToPrompter;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Marketplace;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.VideoDevice;
using Obvoto.Tests.Shared;
using Xunit;

namespace Obvoto.Tests.Studio;

// Preview to prompter. The prompters a preview can go to are the prompter windows' surfaces: a sole one is chosen,
// the choice is kept in the settings and wins after a restart while its prompter is listed, even when that prompter is
// unavailable; without a camera nothing is sent. Whether a camera's state keeps its preview off the prompter depends on
// where it is asked: a camera that is loading or has streaming off is started for the prompter from the prompter's page.
// A camera whose session can't be started is marked unavailable: there Studio's MainViewModel is the camera catalog, as
// App joins them, over a camera whose device model (native in Studio) is substituted and never initializes. Elsewhere
// the camera catalog (empty), the device sessions, the surfaces and the dispatcher (which runs what it is given at once)
// are substituted.
public class PreviewToPrompterTests
{
	private readonly IFileSystem _fileSystem = new MockFileSystem();
	private readonly IPrompterPreviewSurfaceRegistry _surfaces = Substitute.For<IPrompterPreviewSurfaceRegistry>();
	private readonly IDeviceSessionRegistry _sessions = Substitute.For<IDeviceSessionRegistry>();
	private readonly IDispatcherQueueWrapper _dispatcher = Substitute.For<IDispatcherQueueWrapper>();

	public PreviewToPrompterTests()
	{
		_sessions.Sessions.Returns([]);
		_dispatcher.TryEnqueue(Arg.Do<DispatcherQueueHandler>(callback => callback())).Returns(true);
	}

	private PreviewToPrompterService Start(IPreviewSourceCatalog? cameras = null)
	{
		if (cameras is null)
		{
			cameras = Substitute.For<IPreviewSourceCatalog>();
			cameras.VideoDevices.Returns(new ObservableCollection<VideoDeviceViewModel>());
		}

		return new PreviewToPrompterService(cameras, _sessions, _surfaces, SettingsTests.Open(_fileSystem), _dispatcher, NullLogger<PreviewToPrompterService>.Instance);
	}

	private static IPrompterPreviewSurface Surface(string id, bool available)
	{
		var surface = Substitute.For<IPrompterPreviewSurface>();
		surface.Id.Returns(id);
		surface.Name.Returns(id);
		surface.IsAvailable.Returns(available);
		return surface;
	}

	[Fact]
	public async Task ThePrompterChoice_FollowsTheSurfaces_AndIsRemembered_AndWithoutACameraNothingIsSent()
	{
		var desk = Surface("desk", available: true);
		var studio = Surface("studio", available: false);
		_surfaces.Surfaces.Returns([desk]);
		var service = Start();
		Assert.Equal("desk", service.SelectedPrompterId);

		_surfaces.Surfaces.Returns([studio, desk]);
		_surfaces.SurfacesChanged += Raise.Event();
		Assert.Equal([("studio", false), ("desk", true)], service.Prompters.Select(prompter => (prompter.Id, prompter.IsEligible)));
		service.SelectedPrompterId = "studio";

		var restarted = Start();
		Assert.Equal("studio", restarted.EffectivePrompterId);
		_surfaces.Surfaces.Returns([desk]);
		_surfaces.SurfacesChanged += Raise.Event();
		Assert.Equal("desk", restarted.EffectivePrompterId);

		Assert.Equal(PreviewToPrompterBlocker.NoCamera, restarted.GetBlockerOnPrompter("desk"));
		Assert.False(await restarted.StartOnPrompterAsync("desk"));
		Assert.False(restarted.IsActive);
	}

	[Fact]
	public void ACamerasState_KeepsItOffThePrompter_AccordingToThePageAskedFrom()
	{
		Assert.Equal(
			[PreviewToPrompterBlocker.NoPreview, PreviewToPrompterBlocker.NoPreview, PreviewToPrompterBlocker.None, PreviewToPrompterBlocker.CameraInUse, PreviewToPrompterBlocker.CameraUnavailable],
			new[] { AudioVideoStatus.Loading, AudioVideoStatus.StreamingDisabled, AudioVideoStatus.Streaming, AudioVideoStatus.InUseByOtherApp, AudioVideoStatus.UpdatingFirmware }
				.Select(PreviewToPrompterService.GetCameraBlocker));
		Assert.Equal(
			[PreviewToPrompterBlocker.None, PreviewToPrompterBlocker.None, PreviewToPrompterBlocker.None, PreviewToPrompterBlocker.CameraInUse, PreviewToPrompterBlocker.CameraUnavailable],
			new[] { AudioVideoStatus.Loading, AudioVideoStatus.StreamingDisabled, AudioVideoStatus.Streaming, AudioVideoStatus.InUseByOtherApp, AudioVideoStatus.UpdatingFirmware }
				.Select(PreviewToPrompterService.GetPrompterPageCameraBlocker));
	}

	[Fact]
	public async Task ACameraWhoseSessionCannotStart_IsMarkedUnavailable()
	{
		var desk = Surface("desk", available: true);
		_surfaces.Surfaces.Returns([desk]);
		var settings = SettingsTests.Open(_fileSystem);
		var localization = Substitute.For<ILocalizationManager>();
		var marketplace = new MarketplaceViewModel(Substitute.For<IBasicMarketplace>(), Substitute.For<ILauncherWrapper>(), NullLogger<MarketplaceViewModel>.Instance, _dispatcher, localization);
		var navigation = new StudioNavigationViewModel(NullLogger<StudioNavigationViewModel>.Instance, settings, new SidebarLayoutService(settings, StudioSidebarItems.Definition),
			localization, _sessions, _dispatcher, Substitute.For<IAppCapabilityMonitor>(), marketplace);
		var notificationCenter = Substitute.For<INotificationCenterModel>();
		notificationCenter.Notifications.Returns([]);
		var notifications = new NotificationCenterViewModel(notificationCenter);
		var recordings = Substitute.For<IRecordingsModel>();
		recordings.Recordings.Returns([]);
		var main = new MainViewModel(null!, null!, null!, _sessions, navigation, notifications, new RecordingsViewModel(recordings, _dispatcher), _dispatcher, settings, NullLogger<MainViewModel>.Instance);
		var model = Substitute.For<IVideoDeviceModel>();
		model.Info.Returns(new VideoDeviceInfo("cam", "Camera", default, "", "", 0, 0, default, "", ""));
		model.Connection.Returns(new DeviceConnection(NullLogger.Instance));
		main.VideoDevices.Add(new VideoDeviceViewModel(model, _dispatcher, Substitute.For<ITaskWrapper>(), localization, notifications, null!, settings,
			Substitute.For<IEDIDModelFactory>(), Substitute.For<IYearlyStatisticsRecorder>(), Substitute.For<IRegionalSettingsProvider>()));
		var service = Start(main);

		Assert.False(await service.StartAsync("cam", "desk"));
		Assert.Equal(PreviewToPrompterBlocker.CameraUnavailable, service.GetBlocker("cam", "desk"));
	}
}
