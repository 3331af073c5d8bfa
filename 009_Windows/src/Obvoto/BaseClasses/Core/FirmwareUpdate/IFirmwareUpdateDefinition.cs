#region Using Directives

using System;
using System.Threading;
using System.Threading.Tasks;

#endregion

namespace Obvoto.BaseClasses.Core.FirmwareUpdate;

/// <summary>
/// Prepare, Execute and Finish each have their own timeout and take a cancellation token.
/// CleanupAsync has neither.
/// </summary>
public interface IFirmwareUpdateDefinition
{
	FirmwareUpdateInfo Info { get; }

	/// <summary>
	/// This flag applies only to ExecuteAsync. PrepareAsync and FinishAsync take a token regardless
	/// of it.
	/// </summary>
	bool CanCancelExecute { get; }

	TimeSpan PrepareTimeout { get; }

	TimeSpan ExecuteTimeout { get; }

	TimeSpan FinishTimeout { get; }

	/// <summary>
	/// Must also be used for triggering the last part of the update preconditions, that cannot be checked before the firmware was prepared.
	/// Must not be used for already known preconditions, as this method will only be called after these conditions were met.
	/// Can be used to show a popup accompanied by a Task.Delay to avoid moving to the update state, to make the user aware of some update changes,
	/// only to continue with the update and confirmation state.
	/// </summary>
	Task PrepareAsync(string firmwareFilePath, CancellationToken cancellationToken);


	/// <param name="progressHandler">Only call this to report convincing progress if you know you can provide 100% progress, even if it may take long.</param>
	Task ExecuteAsync(IProgress<FirmwareUpdateProgress> progressHandler, CancellationToken cancellationToken);


	/// <summary>
	/// Is usually used to determine what action is required after the update was finished (e.g. replug, reboot, power cycle, cold boot, etc.)
	/// </summary>
	Task<UpdateFinishResult> FinishAsync(CancellationToken cancellationToken);

	/// <summary>
	/// Cleanup cannot be cancelled by the caller because it takes no token.
	/// </summary>
	Task CleanupAsync();
}
