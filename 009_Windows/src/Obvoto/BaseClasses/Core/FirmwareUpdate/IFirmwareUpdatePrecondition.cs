#region Using Directives

using System;

#endregion

namespace Obvoto.BaseClasses.Core.FirmwareUpdate;

public interface IFirmwareUpdatePrecondition
{
  event EventHandler<bool> IsMetChanged;


  PreconditionType Type { get; }

  bool IsMet { get; }

  /// <summary>
  /// Only HDMINotDisconnected and StreamingInThirdParty may be confirmed by the user.
  /// BadUSBController can make an update fail, so it has to actually be met.
  /// </summary>
  bool RequiresUserConfirmation { get; }

  /// <remarks>
  /// Update implementations should only skip asking the user, if RequiresUserConfirmation is false, because making it default to false
  /// might be misused for the other two types.
  /// </remarks>
  bool IsConfirmedByUser { get; set; }


  /// <summary>
  /// Paired with StopMonitoringIsMet.
  /// </summary>
  void StartMonitoringIsMet();

  void StopMonitoringIsMet();
}

/// <summary>
/// Only HDMINotDisconnected and StreamingInThirdParty can be confirmed by the user. These two can make updates slow, but cannot make it fail.
/// </summary>
public enum PreconditionType
{
  /// <summary>
  /// This is for the case where the user has not disconnected the HDMI cable from a device that it was connected to when the update started.
  /// </summary>
  HDMINotDisconnected,

  /// <summary>
  /// This is for the cases where a user streams or records externally with Camera Hub (from the time before it was discontinued), CHARM (with Android) or StreamDeck AppSDK actions.
  /// </summary>
  StreamingInThirdParty,

  /// <summary>
  /// This is for the case where updates fail to be installed via USB-C, because the computer has a faulty USB-C controller.
  /// </summary>
  BadUSBController
}
