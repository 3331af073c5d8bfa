using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.FirmwareUpdate;

/// <summary>
/// The firmware side of one device: what is installed, what could be installed, and what must hold
/// before an installation may start. (Shape of the implementers in 005 VideoDeviceFirmwareUpdateOperation
/// and 006 ObvotoDeviceFirmwareUpdateOperation.)
/// </summary>
public interface IFirmwareUpdateOperation
{
	/// <summary>Raised when <see cref="CurrentFirmwareInfos"/> or <see cref="PotentialUpdates"/> changed.</summary>
	event EventHandler Updated;

	string DeviceName { get; }

	string DeviceId { get; }

	/// <summary>The firmware components installed on the device.</summary>
	IReadOnlyList<FirmwareInfo> CurrentFirmwareInfos { get; }

	/// <summary>Conditions that must be met before an update is installed.</summary>
	IReadOnlyList<IFirmwareUpdatePrecondition> Preconditions { get; }

	/// <summary>
	/// Only include updates are not yet installed, or for which the current version is outdated, and that are compatible with the device, device generation, running applications, and the system.
	/// </summary>
	IReadOnlyList<IFirmwareUpdateDefinition> PotentialUpdates { get; }

	/// <summary>
	/// Refreshes firmware information.
	/// </summary>
	Task RefreshAsync();

	/// <summary>
	/// Adds an update from a file the user picked; false when the file does not fit the device.
	/// </summary>
	Task<bool> TryAddManualUpdateAsync(string firmwareFilePath, FirmwareType type);
}
