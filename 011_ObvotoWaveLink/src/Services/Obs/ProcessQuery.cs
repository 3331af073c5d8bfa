using System.Diagnostics;

namespace Obvoto.WaveLink.Services.Obs;

/// <summary>
/// Checks whether a process is currently running using BCL Process class.
/// </summary>
internal sealed class ProcessQuery : IProcessQuery
{
    public bool IsProcessRunning(string processName)
    {
        // Process names are matched without the ".exe" suffix; no match yields an empty array, not
        // null.
        Process[] processes = Process.GetProcessesByName(processName);
        bool found = processes.Length > 0;

        // Each Process holds a handle, so all are disposed even though only the count is used.
        foreach (Process p in processes)
        {
            p.Dispose();
        }

        return found;
    }
}
