using System.Diagnostics;
using Microsoft.Windows.AppLifecycle;
using Obvoto.BaseClasses.Core.Wrapper;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Recovery;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>
/// The process and its environment: exit, restart, restart registration with Windows and special folders.
/// </summary>
public sealed class EnvironmentWrapper : IEnvironmentWrapper
{
    public OperatingSystem OSVersion => Environment.OSVersion;

    public string ProcessPath => Environment.ProcessPath ?? string.Empty;

    public void Exit(int exitCode) => Environment.Exit(exitCode);

    HRESULT IEnvironmentWrapper.RegisterApplicationRestart(string pwzCommandline, REGISTER_APPLICATION_RESTART_FLAGS dwFlags) =>
        PInvoke.RegisterApplicationRestart(pwzCommandline, dwFlags);

    HRESULT IEnvironmentWrapper.UnregisterApplicationRestart() => PInvoke.UnregisterApplicationRestart();

    /// <summary>
    /// Restarts the application with the given arguments; where the app instance can't restart itself, a new
    /// process is started and this one ends.
    /// </summary>
    public void RestartApp(string arguments)
    {
        // Returns only when the restart failed.
        AppInstance.Restart(arguments);
        Process.Start(new ProcessStartInfo(ProcessPath, arguments) { UseShellExecute = false });
        Exit(0);
    }

    public Task RestartAppAsync(string arguments) => Task.Run(() => RestartApp(arguments));

    public string GetFolderPath(Environment.SpecialFolder folder) => Environment.GetFolderPath(folder);
}
