using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.DriverUpdate;

/// <summary>
/// LastExecuteResult is null when no FinishExecuteAsync result is held. That happens when it has
/// not been called yet, or after the value is cleared on page re-entry.
/// </summary>
public interface IDriverUpdateDefinition
{
  /// <summary>
  /// For definitions in PotentialUpdates, IDriverUpdateOperation.RefreshAsync keeps this value
  /// current.
  /// </summary>
  DriverUpdateInfo Info { get; }

  /// <summary>
  /// If true the driver update will automatically leave the driver as not installed after it's done executing so that it gets installed when the device is plugged in.
  /// </summary>
  bool RequiresRestart { get; }

  bool CanCancelExecute { get; }

  TimeSpan ExecuteTimeout { get; }

  /// <summary>
  /// Set by <see cref="IDriverUpdateOperation.FinishExecuteAsync(IDriverUpdateDefinition, CancellationToken)"/> when called.
  /// <br/><b>IMPORTANT NOTE:</b> This is cleared by Marketplace when re-entering Marketplace page. 
  /// Mind this if your implementation requires this to return the correct value after re-entering the page.
  /// </summary>
  UpdateFinishResult? LastExecuteResult { get; }

  /// <param name="progressHandler">Only call this to report convincing progress if you know you can provide 100% progress, even if it may take long.</param>
  Task ExecuteAsync(IProgress<DriverUpdateProgress> progressHandler, CancellationToken cancellationToken);
}
