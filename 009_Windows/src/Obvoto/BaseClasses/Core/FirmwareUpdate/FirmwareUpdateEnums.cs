namespace Obvoto.BaseClasses.Core.FirmwareUpdate;

public enum FirmwareType
{
	/// <summary>
	/// NotSet is -1, which makes Base zero. So default(FirmwareType) is Base, not NotSet.
	/// </summary>
	NotSet = -1,

	Base,

	MCU,

	FPGA,

	Kernel,

	ISP,

	IQ,

	PD,

	Device,

	EGAVDS,

	Fpga,

	Microcontroller
}

public enum FirmwareUpdateResult
{
	UpToDate,

	/// <summary>
	/// The update will not be executed, as the eligibility checks <see cref="IFirmwareUpdateOperation.PrepareExecuteAsync"/>
	/// or <see cref="IFirmwareUpdateDefinition.PrepareAsync"/>
	/// set eligibilityError or isEligible = false
	/// </summary>
	PreconditionsAreNotMet,

	Canceled,

	Error,

	Succeeded,

	SucceededWithReplugRequired,

	SucceededWithPowerCycleRequired,

	SucceededWithRebootRequired,

	SucceededWithColdBootRequired
}

public enum FirmwareUpdateState
{
	Uninitialized,

	Ready,

	Downloading,

	Preparing,

	Executing,

	Finishing
}

public enum FirmwareUpdateUrgency
{
	Low,

	Normal,

	High,

	/// <summary>As urgent as <see cref="Low"/>.</summary>
	Optional = Low,

	/// <summary>As urgent as <see cref="Low"/>.</summary>
	Suggested = Low,

	/// <summary>As urgent as <see cref="Normal"/>.</summary>
	Recommended = Normal,

	/// <summary>As urgent as <see cref="High"/>.</summary>
	Required = High,

	/// <summary>As urgent as <see cref="High"/>.</summary>
	Mandatory = High
}

/// <summary>
/// This shares its name with the driver UpdateFinishResult. Qualify it by namespace when both
/// namespaces are imported.
/// </summary>
public enum UpdateFinishResult
{
	Succeeded,

	SucceededWithReplugRequired,

	SucceededWithPowerCycleRequired,

	SucceededWithRebootRequired,

	SucceededWithColdBootRequired,

	Success,

	NoRestart,

	RestartHost,

	ColdBoot,

	Unplug,

	ShutdownDevice,

	AbortedSafe
}
