using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.Core.Entitlements;
using Obvoto.Prompter.Services.Licensing;
using Obvoto.Tests.Shared;
using Xunit;

namespace Obvoto.Tests.Studio;

// Adding a virtual prompter is a paid feature. Over Studio's own entitlement registration (the marketplace answers
// through a stub handler, and no test buys anything), the gate keeps it locked and says why; until the first answers
// come it says "checking", and after the launch wait it decides without them.
public class VirtualPrompterAccessGateTests
{
	private readonly StudioMarketplace _app = new();
	private readonly IHardwarePrompterPresence _hardware = Substitute.For<IHardwarePrompterPresence>();

	private VirtualPrompterAccessGate Gate() => new(_app.Get<IFeatureEntitlementService>(), _app.Get<ILicenseCheckStatus>(),
		_app.Get<IFeatureProductProvider>(), _hardware, _app.Time, NullLogger<VirtualPrompterAccessGate>.Instance);

	[Fact]
	public async Task WithoutALicence_TheVirtualPrompterStaysLocked_SignedOutThenNotBought()
	{
		_hardware.HasEnumerated.Returns(true);
		await _app.Get<IFeatureEntitlementService>().RefreshAsync(CancellationToken.None);
		var gate = Gate();
		Assert.False(gate.IsUnlocked);
		Assert.Equal(VirtualPrompterLockReason.SignedOut, gate.LockReason);

		await _app.SignInAsync();
		await gate.CheckNowAsync();

		Assert.False(gate.IsUnlocked);
		Assert.Equal(VirtualPrompterLockReason.NoPurchase, gate.LockReason);
	}

	[Fact]
	public async Task BeforeTheDevicesAreKnown_ItSaysChecking_UntilTheLaunchWaitEnds_AndThenALostPrompterIsTheReason()
	{
		_hardware.WasConnectedThisSession.Returns(true);
		await _app.Get<IFeatureEntitlementService>().RefreshAsync(CancellationToken.None);
		var gate = Gate();
		var changes = 0;
		gate.StateChanged += (_, _) => changes++;
		Assert.Equal(VirtualPrompterLockReason.CheckingAccess, gate.LockReason);

		_app.Time.Advance(TimeSpan.FromSeconds(19));
		Assert.Equal(0, changes);
		_app.Time.Advance(TimeSpan.FromSeconds(1));

		Assert.Equal(1, changes);
		Assert.False(gate.IsUnlocked);
		Assert.Equal(VirtualPrompterLockReason.PrompterDisconnected, gate.LockReason);
	}
}
