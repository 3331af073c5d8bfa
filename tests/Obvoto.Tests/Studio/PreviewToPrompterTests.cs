using System.Collections.ObjectModel;
using System.IO.Abstractions;
using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Obvoto.Studio.Services.PreviewToPrompter;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.VideoDevice;
using Obvoto.Tests.Shared;
using Xunit;

namespace Obvoto.Tests.Studio;

// T11: preview to prompter. The prompters a preview can go to are the prompter windows' surfaces: a sole one is chosen,
// the choice is kept in the settings and wins after a restart while its prompter is listed, even when that prompter is
// unavailable; without a camera nothing is sent. Whether a camera's state keeps its preview off the prompter depends on
// where it is asked: a camera that is loading or has streaming off is started for the prompter from the prompter's page.
// The camera catalog (empty here: Studio's camera view models stand on the native device library), the device sessions,
// the surfaces and the dispatcher (which runs what it is given at once) are substituted.
public class PreviewToPrompterTests
{
	private readonly IFileSystem _fileSystem = new MockFileSystem();
	private readonly IPrompterPreviewSurfaceRegistry _surfaces = Substitute.For<IPrompterPreviewSurfaceRegistry>();

	private PreviewToPrompterService Start()
	{
		var cameras = Substitute.For<IPreviewSourceCatalog>();
		cameras.VideoDevices.Returns(new ObservableCollection<VideoDeviceViewModel>());
		var sessions = Substitute.For<IDeviceSessionRegistry>();
		sessions.Sessions.Returns([]);
		var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
		dispatcher.TryEnqueue(Arg.Do<DispatcherQueueHandler>(callback => callback())).Returns(true);
		return new PreviewToPrompterService(cameras, sessions, _surfaces, SettingsTests.Open(_fileSystem), dispatcher, NullLogger<PreviewToPrompterService>.Instance);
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
}
