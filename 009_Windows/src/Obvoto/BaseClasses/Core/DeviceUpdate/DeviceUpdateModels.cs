using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Obvoto.BaseClasses.Core.DeviceUpdate;

/// <summary>
/// The device update manifest: drivers per application-level device (by name) and drivers and
/// firmware per hardware device (by USB vendor/product id).
/// </summary>
public sealed class UpdateJsonModel
{
	public List<AppDeviceDetails>? AppDevices { get; set; }

	public List<HardwareDeviceDetails>? HardwareDevices { get; set; }
}

public sealed class AppDeviceDetails
{
	public string? Name { get; set; }

	public List<DriverDetails>? Drivers { get; set; }
}

public sealed class HardwareDeviceDetails
{
	public DeviceId? Id { get; set; }

	public string? Name { get; set; }

	public List<DriverDetails>? Drivers { get; set; }

	public List<FirmwareDetails>? Firmware { get; set; }
}

/// <summary>
/// Identifies a hardware device; <see cref="Type"/> is the bus ("usb").
/// </summary>
public sealed class DeviceId
{
	public string? Type { get; set; }

	public int VendorId { get; set; }

	public int ProductId { get; set; }
}

public sealed class DriverDetails
{
	public string? Version { get; set; }

	public string? DownloadUrl { get; set; }

	public string? Sha256 { get; set; }

	public int? InstallDurationInSeconds { get; set; }

	public string? CommandLineParameters { get; set; }

	public bool? RequiresRestart { get; set; }
}

public sealed class FirmwareDetails
{
	public string? Version { get; set; }

	public string? DownloadUrl { get; set; }

	public string? Sha256 { get; set; }

	/// <summary>Per-component versions contained in the image, when the manifest lists them.</summary>
	public List<FirmwareVersionDetails>? Versions { get; set; }
}

/// <summary>
/// Describes the client asking for device updates; unset values are taken from the running
/// process.
/// </summary>
public sealed class DeviceUpdateConfiguration
{
	public Version? CurrentAppVersion { get; init; }

	public OperatingSystem OSVersion { get; init; } = Environment.OSVersion;

	public Architecture OSArchitecture { get; init; } = RuntimeInformation.OSArchitecture;

	public Architecture ProcessArchitecture { get; init; } = RuntimeInformation.ProcessArchitecture;

	/// <summary>How long to wait for the manifest before falling back to the cache.</summary>
	public TimeSpan Timeout { get; init; } = TimeSpan.FromSeconds(30);
}

/// <summary>
/// The outcome of fetching and parsing the device update manifest.
/// </summary>
/// <param name="Outcome">Outcome of fetching the manifest.</param>
/// <param name="UpdateData">The parsed manifest (null when none could be obtained).</param>
/// <param name="ErrorMessage">Additional details on the error (null if successful).</param>
/// <param name="FromCache">Whether the manifest came from the local cache.</param>
public sealed record DeviceUpdateResult(DeviceUpdateOutcome Outcome, UpdateJsonModel? UpdateData, string? ErrorMessage = null, bool FromCache = false);
