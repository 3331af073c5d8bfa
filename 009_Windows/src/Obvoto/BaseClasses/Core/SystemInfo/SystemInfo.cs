/*
 * Describes the computer from WMI and the display API once, on the first read of
 * SystemDescription, and keeps the result for the life of the process. Every WMI query goes
 * through AllOf, which returns nothing off Windows or on a WMI failure. Property reads through
 * Text then come back empty, so Describe falls back to runtime values for the OS and the core
 * count and to 0 for memory. The architecture always comes from the runtime.
 */
using System.Management;
using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;

namespace Obvoto.BaseClasses.Core.SystemInfo;

/// <summary>Describes the computer the application runs on; read once, on first use.</summary>
public static class SystemInfo
{
    /// <summary>
    /// A Lazy in the default thread-safety mode runs Describe only once, even when several threads
    /// read Value at the same time.
    /// </summary>
    public static Lazy<SystemDescription> SystemDescription { get; } = new(Describe);

    private static SystemDescription Describe()
    {
        var computer = FirstOf("Win32_ComputerSystem");
        var board = FirstOf("Win32_BaseBoard");
        var processor = FirstOf("Win32_Processor");
        var os = FirstOf("Win32_OperatingSystem");
        var graphics = AllOf("Win32_VideoController")
            .Select(adapter => new GraphicsDeviceDescription(Text(adapter, "Name")))
            .ToList();

        // Missing numbers fall back: the core count to the runtime's logical processor count, and
        // the memory to 0 when TotalPhysicalMemory is absent or is not an integer.
        return new SystemDescription(
            Name: Text(computer, "Model"),
            MainboardManufacturer: Text(board, "Manufacturer"),
            PCSystemType: Text(computer, "PCSystemType"),
            OS: os is null ? RuntimeInformation.OSDescription : $"{Text(os, "Caption")} [{Text(os, "Version")}]",
            ProcessorName: Text(processor, "Name").Trim(),
            ProcessorArchitecture: RuntimeInformation.OSArchitecture.ToString(),
            ProcessorCores: int.TryParse(Text(processor, "NumberOfCores"), out int cores) ? cores : System.Environment.ProcessorCount,
            TotalPhysicalMemoryBytes: long.TryParse(Text(computer, "TotalPhysicalMemory"), out long memory) ? memory : 0,
            GraphicsDevices: graphics,
            Monitors: Monitors());
    }

    private static ManagementBaseObject? FirstOf(string wmiClass) => AllOf(wmiClass).FirstOrDefault();

    /// <summary>The instances of a WMI class; none where WMI is not available.</summary>
    private static List<ManagementBaseObject> AllOf(string wmiClass)
    {
        if (!OperatingSystem.IsWindows())
        {
            return [];
        }

        try
        {
            using var searcher = new ManagementObjectSearcher($"SELECT * FROM {wmiClass}");
            // ToList runs the query to completion before the searcher is disposed at the end of
            // the block.
            return searcher.Get().Cast<ManagementBaseObject>().ToList();
        }
        catch (Exception e) when (e is ManagementException or COMException or UnauthorizedAccessException or PlatformNotSupportedException)
        {
            // Only these WMI and access failures are absorbed; any other exception reaches whoever
            // first reads SystemDescription.
            return [];
        }
    }

    private static string Text(ManagementBaseObject? instance, string property)
    {
        try
        {
            // A null instance or a null value gives an empty string; reading a property the class
            // lacks throws ManagementException, which is handled below.
            return instance?[property]?.ToString() ?? string.Empty;
        }
        catch (ManagementException)
        {
            return string.Empty;
        }
    }

    private static unsafe List<MonitorDescription> Monitors()
    {
        var monitors = new List<MonitorDescription>();
        if (!OperatingSystem.IsWindows())
        {
            return monitors;
        }

        // EnumDisplayMonitors runs the callback once per display before it returns, so the list is
        // complete when it is returned; returning true from the callback continues the
        // enumeration.
        PInvoke.EnumDisplayMonitors(HDC.Null, null, (monitor, _, _, _) =>
        {
            // cbSize has to hold the structure's size before GetMonitorInfo fills it in; a display
            // whose info cannot be read is left out.
            var info = new MONITORINFO { cbSize = (uint)sizeof(MONITORINFO) };
            if (PInvoke.GetMonitorInfo(monitor, &info))
            {
                // MONITORINFOF_PRIMARY is 1.
                monitors.Add(new MonitorDescription(info.rcMonitor.Width, info.rcMonitor.Height, (info.dwFlags & 1) != 0));
            }

            return true;
        }, 0);
        return monitors;
    }
}
