using System;
using System.Diagnostics;

namespace Obvoto.BaseClasses.Core.ProcessInfo;

/// <summary>
/// What is known about a process that plays audio: its id (0 once it has ended), name and whether
/// it still runs.
/// </summary>
public interface IProcessInfo
{
    uint ProcessId { get; }

    string DisplayName { get; }

    string ProcessName { get; }

    string? ExecutablePath { get; }

    bool IsAlive { get; }
}

/// <summary>
/// <see cref="IProcessInfo"/> for a running process (<see cref="FromProcessId"/>) or one that has
/// already ended and is only known by name (<see cref="CreateDeadProcessInfo"/>).
/// </summary>
public sealed record ProcessInfo(uint ProcessId, string DisplayName, string ProcessName, string? ExecutablePath, bool IsAlive) : IProcessInfo
{
    public static IProcessInfo CreateDeadProcessInfo(string displayName)
        => new ProcessInfo(0, displayName ?? string.Empty, displayName ?? string.Empty, null, false);

    public static IProcessInfo FromProcessId(uint processId)
    {
        try
        {
            using var process = Process.GetProcessById((int)processId);
            string? path = null;
            try
            {
                path = process.MainModule?.FileName;
            }
            catch (Exception e) when (e is System.ComponentModel.Win32Exception or InvalidOperationException or NotSupportedException)
            {
                // Protected or 32/64-bit mismatched processes do not expose their modules.
            }

            var description = path is null ? null : FileVersionInfo.GetVersionInfo(path).FileDescription;
            var name = process.ProcessName;
            return new ProcessInfo(processId, string.IsNullOrWhiteSpace(description) ? name : description!, name, path, !process.HasExited);
        }
        catch (ArgumentException)
        {
            return CreateDeadProcessInfo(processId.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
