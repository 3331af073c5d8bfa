using Obvoto.Prompter;
using Obvoto.Prompter.ViewModels.Devices;
using Xunit;

namespace Obvoto.Tests.Studio;

// How a physical prompter's page comes back after its display or its USB device went away.
public class PrompterPolicyTests
{
	[Fact]
	public void Resolve_ReinitializesAfterADriverInstallOnlyWhileTheDisplayLinkUpdateRuns()
	{
		// AfterDriverInstall needs MissingDisplayLink with both flags true; either flag false
		// gives Normal. DisplayDisconnected gives Reconnect, and Initialized stays Normal whatever
		// the flags.
		Assert.Equal(PhysicalPrompterInitializationMode.AfterDriverInstall, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.MissingDisplayLink, true, true));
		Assert.Equal(PhysicalPrompterInitializationMode.Normal, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.MissingDisplayLink, true, false));
		Assert.Equal(PhysicalPrompterInitializationMode.Normal, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.MissingDisplayLink, false, true));
		Assert.Equal(PhysicalPrompterInitializationMode.Reconnect, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.DisplayDisconnected, false, false));
		Assert.Equal(PhysicalPrompterInitializationMode.Normal, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.Initialized, true, true));
	}
}
