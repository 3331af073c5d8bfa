using System;

namespace Obvoto.BaseClasses.Core.FirmwareUpdate;

/// <summary>
/// What the device or host needs after a firmware image was written.
/// </summary>
public enum FirmwareUpdatePostAction
{
	None,
	NeedsReconnect,
	NeedsReboot,
	ColdBootRequired,
	RestartHost,
	ShutdownDevice,
	UnplugRequired,
	Unknown
}

/// <summary>
/// A firmware component installed on a device: its version (null when the device reported one
/// that could not be parsed) and which component it is.
/// </summary>
public sealed record FirmwareInfo(Version? Version, FirmwareType Type);

/// <summary>
/// A firmware image that can be installed: where it comes from (a local file or a download) and
/// how urgently it should be offered.
/// </summary>
public sealed class FirmwareUpdateInfo
{
	public FirmwareUpdateInfo(Version version, FirmwareType type)
	{
		Version = version ?? throw new ArgumentNullException(nameof(version));
		Type = type;
	}

	public Version Version { get; }

	public FirmwareType Type { get; }

	public FirmwareUpdateUrgency Urgency { get; init; } = FirmwareUpdateUrgency.Normal;

	/// <summary>Where the image is downloaded from; null for a local (e.g. manual) file.</summary>
	public Uri? DownloadUri { get; init; }

	/// <summary>Path of an image that is already on disk; null when it must be downloaded.</summary>
	public string? FilePath { get; init; }

	/// <summary>Where a downloaded image is stored; null lets the definition choose.</summary>
	public string? DownloadFilePath { get; init; }

	/// <summary>True when the user picked the image file by hand.</summary>
	public bool IsManualUpdate { get; init; }

	/// <summary>Lower numbers are installed first when a device offers several components.</summary>
	public int UpdateOrder { get; init; }

	public FirmwareUpdatePostAction PostAction { get; init; } = FirmwareUpdatePostAction.None;

	public override string ToString() => $"{Type} {Version}";
}

/// <summary>
/// Progress of a running firmware installation, in percent (0..100).
/// </summary>
public sealed record FirmwareUpdateProgress
{
	public FirmwareUpdateProgress(uint percent)
	{
		Percent = Math.Min(percent, 100u);
	}

	public FirmwareUpdateProgress(int percent) : this((uint)Math.Max(percent, 0))
	{
	}

	public uint Percent { get; }

	/// <summary>Whether the user may still cancel at this point of the installation.</summary>
	public bool IsCancellationEnabled { get; init; } = true;
}
