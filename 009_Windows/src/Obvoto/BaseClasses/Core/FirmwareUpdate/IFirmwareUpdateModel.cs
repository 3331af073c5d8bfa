using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.FirmwareUpdate;

public interface IFirmwareUpdateModel
{
	event EventHandler<FirmwareUpdateState> StateChanged;


	FirmwareUpdateState State { get; }

	FirmwareUpdateResult? LastUpdateResult { get; }

	IFirmwareUpdateOperation Operation { get; }

	/// <summary>
	/// The dictionary is keyed by FirmwareType, so it holds at most one entry per type. Each entry
	/// pairs the firmware info with its update definition.
	/// </summary>
	IReadOnlyDictionary<FirmwareType,(FirmwareInfo Info,IFirmwareUpdateDefinition Update)> Infos { get; }

	IFirmwareUpdateDefinition CurrentlyInstallingUpdate { get; }

	/// <summary>
	/// Urgency is ordered Low &lt; Normal &lt; High by enum value, which the less-than-or-equal
	/// check in IsAnyUpdateAvailable relies on.
	/// </summary>
	FirmwareUpdateUrgency Urgency { get; set; }


	Task InitializeAsync(IFirmwareUpdateOperation operation);

	void Uninitialize();

	/// <param name="urgency">The maximum urgency to consider. The returned value will be true if any update with an urgency less than or equal to the given urgency is available.</param>
	bool IsAnyUpdateAvailable(FirmwareUpdateUrgency urgency = FirmwareUpdateUrgency.Low);

	/// <remarks>
	/// Returns the next precondition that is not met and needs to be resolved before the update can be performed.
	/// If no preconditions are not met, returns null, and the execute method can be called.
	/// </remarks>
	IFirmwareUpdatePrecondition GetNextPreconditionToMeet();

	/// <summary>
	/// Call this once GetNextPreconditionToMeet returns null. If eligibility checks fail, the
	/// result is PreconditionsAreNotMet.
	/// </summary>
	Task<FirmwareUpdateResult> ExecuteAsync(IProgress<FirmwareUpdateProgress> progress, CancellationToken cancellationToken);
}
