/*
 * Enumerations for driver update results, model states and urgency; Success, SuccessRebootNeeded
 * and OPTIONAL reuse other members' values.
 */
#region Using Directives


#endregion

namespace Obvoto.BaseClasses.Core.DriverUpdate;

/// <summary>
/// Success equals Succeeded (3) and SuccessRebootNeeded equals SucceededWithRestartRequired (4), so
/// a switch can't list both names of a pair.
/// </summary>
public enum DriverUpdateResult
{
  UpToDate,
  Canceled,
  Error,
  Succeeded,
  SucceededWithRestartRequired,
  AdminRightsRequired,

  /// <summary>Same as <see cref="Succeeded"/>.</summary>
  Success = Succeeded,

  /// <summary>Same as <see cref="SucceededWithRestartRequired"/>.</summary>
  SuccessRebootNeeded = SucceededWithRestartRequired
}

public enum DriverUpdateState
{
  Uninitialized,
  Ready,
  Downloading,
  Executing
}

public enum DriverUpdateUrgency
{
  Low,
  Normal,
  High,

  /// <summary>As urgent as <see cref="Low"/>.</summary>
  OPTIONAL = Low
}

public enum UpdateFinishResult
{
  Succeeded,
  SucceededWithRestartRequired,

  SuccessWithRestart,

  SuccessWithoutRestart,

  RestartFollows
}
