using System.Text.Json.Nodes;
using Obvoto.Studio.Common.Services.Devices;

namespace Obvoto.Studio.Common.Services;

/// <summary>
/// Whether a device supports reading an option list.
/// </summary>
public enum UvcOptionListSupport
{
    /// <summary>
    /// Zero means the device offers no option list to read; callers must skip the read rather than
    /// expect an empty list.
    /// </summary>
    NotSupported = 0,
    Supported = 1,
}

/// <summary>
/// Receives prompter device events raised by the EGAVDeviceSupport SDK.
/// </summary>
public interface IPrompterEventHandler
{
  /// <summary>
  /// Handle, event type and data come straight from the EGAVDeviceSupport SDK, so the handler stays
  /// tied to that SDK's types.
  /// </summary>
  void OnPrompterEvent(
    Obvoto.EGAVDeviceSupport.PROMPTER_DEVICE_HANDLE handle,
    Obvoto.EGAVDeviceSupport.EGAVDS_EVENT_TYPE eventType,
    Obvoto.EGAVDeviceSupport.EGAVDS_EVENT_DATA data);
}
