namespace Obvoto.BaseClasses.Core.SystemInfo;

/// <summary>What the usage statistics report about the computer.</summary>
/// <param name="Name">The computer's model.</param>
/// <param name="MainboardManufacturer">The maker of the mainboard.</param>
/// <param name="PCSystemType">The kind of computer (desktop, mobile, ...), as WMI names it.</param>
/// <param name="OS">The operating system with its version, for example "Microsoft Windows 11 Pro [10.0.22631]".</param>
/// <param name="ProcessorName">The processor's name.</param>
/// <param name="ProcessorArchitecture">The processor architecture, for example "X64".</param>
/// <param name="ProcessorCores">The number of processor cores.</param>
/// <param name="TotalPhysicalMemoryBytes">The installed memory.</param>
/// <param name="GraphicsDevices">The graphics adapters.</param>
/// <param name="Monitors">The connected displays.</param>
public sealed record SystemDescription(
    string Name,
    string MainboardManufacturer,
    string PCSystemType,
    string OS,
    string ProcessorName,
    string ProcessorArchitecture,
    int ProcessorCores,
    long TotalPhysicalMemoryBytes,
    IReadOnlyList<GraphicsDeviceDescription> GraphicsDevices,
    IReadOnlyList<MonitorDescription> Monitors);

/// <summary>A graphics adapter.</summary>
public sealed record GraphicsDeviceDescription(string GraphicsName);

/// <summary>A display: its size in pixels and whether it is the primary one.</summary>
public sealed record MonitorDescription(int Width, int Height, bool IsPrimary);
