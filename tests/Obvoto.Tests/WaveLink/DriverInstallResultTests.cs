using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Win32;
using NSubstitute;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.WaveLink.AppLogic.Services.DriverUpdate;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// After a silent driver install, the installer's result is read back from the registry; only a
// known operation with an integer exit code counts as a result.
public class DriverInstallResultTests
{
	private const string Key = @"Software\Obvoto Systems GmbH\Obvoto.WaveLink";

	[Theory]
	[InlineData("Install", 3010, true)]
	[InlineData("install", 0, false)]
	[InlineData("Repair", 0, false)]
	[InlineData("UninstallForUpdate", "0", false)]
	[InlineData(null, 0, false)]
	public void LastResult_NeedsAKnownOperationAndAnIntegerExitCode(string? operation, object exitCode, bool isResult)
	{
		var registry = Substitute.For<IRegistryWrapper>();
		registry.GetString(RegistryHive.LocalMachine, Key, "TlSetupFxOperation", null).Returns(operation);
		registry.Get(RegistryHive.LocalMachine, Key, "TlSetupFxExitCode", null).Returns(exitCode);

		var result = new TlSetupFxRegistryReader(registry, NullLogger<TlSetupFxRegistryReader>.Instance).ReadLastResult();

		Assert.Equal(isResult ? new TlSetupFxInstallResult((int)exitCode, operation!) : null, result);
	}
}
