using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.DriverUpdate;

/// <summary>
/// FinishExecuteAsync returns a nullable UpdateFinishResult, so callers must handle null as well as
/// the two finish values.
/// </summary>
public interface IDriverUpdateOperation
{
  event EventHandler Updated;

  string DeviceName { get; }

  /// <summary>
  /// One DeviceId can cover several devices, which is why CurrentDriverInfos has one entry per
  /// device.
  /// </summary>
  string DeviceId { get; }

  /// <summary>
  /// Current driver info, one driver per device associated with <see cref="DeviceId"/>.
  /// </summary>
  IReadOnlyList<DriverInfo> CurrentDriverInfos { get; }

  /// <summary>
  /// Potential updates with current <see cref="IDriverUpdateDefinition.Info"/>, as of when the latest <see cref="RefreshAsync"/> completed.
  /// </summary>
  IReadOnlyList<IDriverUpdateDefinition> PotentialUpdates { get; }

  /// <summary>
  /// Refreshes driver information including <see cref="CurrentDriverInfos"/> and all <see cref="IDriverUpdateDefinition.Info"/> in <see cref="PotentialUpdates"/>.
  /// </summary>
  Task RefreshAsync();

  Task PrepareExecuteAsync(CancellationToken cancellationToken);

  /// <summary>
  /// The driver update for which this method is called must be one of the updates in <see cref="PotentialUpdates"/>.
  /// </summary>
  Task<UpdateFinishResult?> FinishExecuteAsync(IDriverUpdateDefinition installedUpdate, CancellationToken cancellationToken);

  /// <summary>
  /// This method takes no cancellation token, unlike PrepareExecuteAsync and FinishExecuteAsync.
  /// </summary>
  Task CleanupExecuteAsync();
}
