using System.Diagnostics;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>Restarts Windows at once, as the user asked after an installation that needs it.</summary>
public sealed class WindowsRestartWrapper : IWindowsRestartWrapper
{
    public void RestartComputer() =>
        Process.Start(new ProcessStartInfo("shutdown.exe", "/r /t 0") { UseShellExecute = false, CreateNoWindow = true });
}
