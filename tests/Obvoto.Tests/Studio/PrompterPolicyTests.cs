/*
 * Two pure decisions in the prompter are checked without substitutes. Resolve maps a device status
 * and two flags to how the page initializes again. EdidParser reads a hand-built 128-byte EDID
 * block with a single timing.
 */
using Obvoto.Prompter;
using Obvoto.Prompter.Models.Prompter.Display.Utility;
using Obvoto.Prompter.ViewModels.Devices;
using Xunit;

namespace Obvoto.Tests.Studio;

// How a physical prompter's page comes back after its display or its USB device went away, and what a display's EDID
// tells of it.
public class PrompterPolicyTests
{
	[Fact]
	public void Resolve_ReinitializesAfterADriverInstallOnlyWhileTheDisplayLinkUpdateRuns()
	{
		// Only MissingDisplayLink with both flags true gives AfterDriverInstall; dropping either
		// flag gives Normal.
		Assert.Equal(PhysicalPrompterInitializationMode.AfterDriverInstall, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.MissingDisplayLink, true, true));
		Assert.Equal(PhysicalPrompterInitializationMode.Normal, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.MissingDisplayLink, true, false));
		Assert.Equal(PhysicalPrompterInitializationMode.Normal, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.MissingDisplayLink, false, true));
		// DisplayDisconnected reconnects even with both flags false.
		Assert.Equal(PhysicalPrompterInitializationMode.Reconnect, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.DisplayDisconnected, false, false));
		Assert.Equal(PhysicalPrompterInitializationMode.Normal, PhysicalPrompterInitializationModeResolver.Resolve(PrompterDeviceStatus.Initialized, true, true));
	}

	[Fact]
	public void EdidParser_ReadsThePixelClockOfA1080pTimingAs148500kHz()
	{
		var edid = new byte[128];
		new byte[] { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00 }.CopyTo(edid, 0);
		// Offset 54 is where the EDID layout puts the first detailed timing descriptor.
		new byte[] { 0x02, 0x3A, 0x80, 0x18, 0x71, 0x38, 0x2D, 0x40 }.CopyTo(edid, 54); // 14850 x 10 kHz, 1920 x 1080
		// An EDID block's 128 bytes must sum to 0 modulo 256. Byte 127 is still 0 here, so it gets
		// 256 minus the remainder, and a remainder of 0 gives 256, which the byte cast turns back
		// into 0.
		edid[127] = (byte)(256 - edid.Sum(b => (int)b) % 256);

		var timing = Assert.Single(EdidParser.Parse(edid).DetailedTimings);

		// 14850 units of 10 kHz give 148,500 kHz.
		Assert.Equal(148500u, timing.PixelClockKHz);
	}
}
