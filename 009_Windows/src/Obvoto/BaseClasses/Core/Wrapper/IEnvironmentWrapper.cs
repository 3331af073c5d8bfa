/*
 * Wraps process-level calls: OS version, process path, exit with a code, restart with arguments,
 * special folder paths, and Win32 application restart registration, whose two methods return an
 * HRESULT.
 */
using System;
using System.Threading.Tasks;
using Windows.Win32.Foundation;
using Windows.Win32.System.Recovery;

namespace Obvoto.BaseClasses.Core.Wrapper;

public interface IEnvironmentWrapper
{
    OperatingSystem OSVersion { get; }
    string ProcessPath { get; }

    void Exit(int exitCode);
    HRESULT RegisterApplicationRestart(string pwzCommandline, REGISTER_APPLICATION_RESTART_FLAGS dwFlags);
    HRESULT UnregisterApplicationRestart();
    void RestartApp(string arguments);
    Task RestartAppAsync(string arguments);
    string GetFolderPath(Environment.SpecialFolder folder);
}
