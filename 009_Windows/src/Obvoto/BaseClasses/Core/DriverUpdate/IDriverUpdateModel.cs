using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.DriverUpdate;

public interface IDriverUpdateModel
{
  event EventHandler<DriverUpdateState> StateChanged;

  DriverUpdateState State { get; }

  DriverUpdateResult? LastUpdateResult { get; }

  /// <summary>
  /// Urgency is ordered Low &lt; Normal &lt; High by enum value, and IsAnyUpdateAvailable depends
  /// on that order when it compares urgencies.
  /// </summary>
  DriverUpdateUrgency Urgency { get; set; }

  IDriverUpdateOperation Operation { get; }

  IDriverUpdateDefinition CurrentlyInstallingUpdate { get; }

  #region UI Support

  DriverInfo CurrentDriverInfo { get; }

  IDriverUpdateDefinition AvailableUpdate { get; }

  #endregion

  /// <summary>
  /// Paired with Uninitialize.
  /// </summary>
  Task InitializeAsync(IDriverUpdateOperation operation);

  void Uninitialize();

  /// <param name="urgency">The maximum urgency to consider. The returned value will be true if any update with an urgency less than or equal to the given urgency is available.</param>
  bool IsAnyUpdateAvailable(DriverUpdateUrgency urgency = DriverUpdateUrgency.Low);

  /// <summary>
  /// Outcomes such as Canceled, Error and AdminRightsRequired come back through the returned
  /// DriverUpdateResult.
  /// </summary>
  Task<DriverUpdateResult> ExecuteAsync(IProgress<DriverUpdateProgress> progress, CancellationToken cancellationToken);
}
