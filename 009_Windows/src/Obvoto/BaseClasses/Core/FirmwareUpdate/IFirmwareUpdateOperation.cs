using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.FirmwareUpdate;

/// <summary>
/// PotentialUpdates is keyed by FirmwareType, so there is at most one potential update per type.
/// GetAllDependencies returns an unkeyed collection.
/// </summary>
public interface IFirmwareUpdateOperation
{
	event EventHandler Updated;

	/// <summary>
	/// Only include updates are not yet installed, or for which the current version is outdated, and that are compatible with the device, device generation, running applications, and the system.
	/// </summary>
	IReadOnlyDictionary<FirmwareType, IFirmwareUpdateDefinition> PotentialUpdates { get; }

	/// <summary>
	/// Returns all firmware updates that need to be installed.
	/// This typically includes critical platform dependencies such as MCU, FPGA, or Kernel updates.
	/// </summary>
	IReadOnlyCollection<IFirmwareUpdateDefinition> GetAllDependencies();

	/// <summary>
	/// Refreshes firmware information.
	/// </summary>
	Task RefreshAsync();


	/// <summary>
	/// This step is part of the eligibility checks. If it marks the update as not eligible, the
	/// outcome is FirmwareUpdateResult.PreconditionsAreNotMet.
	/// </summary>
	Task PrepareExecuteAsync(CancellationToken cancellationToken);


	/// <summary>
	/// The update for which this method is called must be one of the updates in <see cref="PotentialUpdates"/>.
	/// </summary>
	Task<UpdateFinishResult?> FinishExecuteAsync(IFirmwareUpdateDefinition installedUpdate, CancellationToken cancellationToken);

	/// <summary>
	/// This method takes no cancellation token.
	/// </summary>
	Task CleanupExecuteAsync();
}
