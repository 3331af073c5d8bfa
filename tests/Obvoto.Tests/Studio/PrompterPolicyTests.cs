using Obvoto.Prompter;
using Obvoto.Prompter.ViewModels.Devices;
using Xunit;

namespace Obvoto.Tests.Studio;

// T6: what a physical prompter's page does when its display or its USB device goes away, and how it comes back.
public class PrompterPolicyTests
{
	[Fact]
	public void Removal_ParksALostDisplay_AndIgnoresADeviceLostDuringADisplayLinkUpdate()
	{
		Assert.Equal(PhysicalPrompterDisconnectAction.ParkInOverlay, PhysicalPrompterDisconnectPolicy.ForDisplayRemoval(ignoreDuringDisplayLinkUpdate: false));
		Assert.Equal(PhysicalPrompterDisconnectAction.Ignore, PhysicalPrompterDisconnectPolicy.ForDeviceRemoval(ignoreDuringDisplayLinkUpdate: true));
		Assert.Equal(PhysicalPrompterDisconnectAction.RemoveFromUi, PhysicalPrompterDisconnectPolicy.ForDeviceRemoval(ignoreDuringDisplayLinkUpdate: false));
	}

	[Fact]
	public void Resolve_ReinitializesAfterADriverInstallOnlyWhileTheDisplayLinkUpdateRuns()
	{
		Assert.Equal(PhysicalPrompterInitializationMode.AfterDriverInstall, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.MissingDisplayLink, true, true));
		Assert.Equal(PhysicalPrompterInitializationMode.Normal, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.MissingDisplayLink, true, false));
		Assert.Equal(PhysicalPrompterInitializationMode.Normal, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.MissingDisplayLink, false, true));
		Assert.Equal(PhysicalPrompterInitializationMode.Reconnect, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.DisplayDisconnected, false, false));
		Assert.Equal(PhysicalPrompterInitializationMode.Normal, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.Initialized, true, true));
	}
}
