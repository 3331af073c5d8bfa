using System;

namespace Obvoto.BaseClasses.Core.DriverUpdate;

/// <summary>
/// An installed driver: its version and the text shown for it (e.g. "11.2 M0" where the package
/// numbers its releases differently from the file version).
/// </summary>
public sealed record DriverInfo(Version Version, string DisplayVersion)
{
	public DriverInfo(Version version) : this(version, version?.ToString() ?? string.Empty)
	{
	}
}

/// <summary>
/// A driver package that can be installed.
/// </summary>
public sealed class DriverUpdateInfo
{
	public DriverUpdateInfo(Version version)
	{
		Version = version ?? throw new ArgumentNullException(nameof(version));
		DisplayVersion = version.ToString();
	}

	public Version Version { get; }

	public string DisplayVersion { get; init; }

	public DriverUpdateUrgency Urgency { get; init; } = DriverUpdateUrgency.Normal;

	/// <summary>Where the installer is downloaded from; null for a local installer.</summary>
	public Uri? DownloadUri { get; init; }

	/// <summary>Path of an installer already on disk; null when it must be downloaded.</summary>
	public string? FilePath { get; init; }

	public override string ToString() => DisplayVersion;
}

/// <summary>
/// Progress of a driver installation: download progress in percent (0..100), then installing.
/// </summary>
public sealed record DriverUpdateProgress
{
	public DriverUpdateProgress(uint percent)
	{
		Percent = Math.Min(percent, 100u);
	}

	public DriverUpdateProgress(int percent) : this((uint)Math.Max(percent, 0))
	{
	}

	public uint Percent { get; }

	public DriverUpdateState State { get; init; } = DriverUpdateState.Downloading;

	public bool IsCancellationEnabled { get; init; } = true;
}
