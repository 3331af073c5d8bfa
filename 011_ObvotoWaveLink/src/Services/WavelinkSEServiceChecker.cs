/*
 * Checks and starts the WavelinkSEService Windows service. Starting runs sc start elevated through
 * the shell, then polls the service until it leaves start-pending. A declined elevation prompt is
 * reported separately from other failures.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;

namespace Obvoto.WaveLink.Services;

public class WavelinkSEServiceChecker : IWavelinkSEServiceChecker
{
    private const string ServiceName = "WavelinkSEService";

    public bool IsServiceRunning()
    {
        try
        {
            using var sc = new ServiceController(ServiceName);
            return sc.Status == ServiceControllerStatus.Running;
        }
        catch (InvalidOperationException)
        {
            // ServiceController throws InvalidOperationException when the service cannot be
            // queried, for example when it is not installed, and that counts as not running.
            return false;
        }
    }

    public async Task<ServiceStartResult> TryStartServiceAsync()
    {
        var psi = new ProcessStartInfo("sc", $"start {ServiceName}")
        {
            Verb = "runas",
            UseShellExecute = true,
            CreateNoWindow = true,
        };
        try
        {
            using var process = Process.Start(psi);
            if (process is null) return ServiceStartResult.Failed;
            await process.WaitForExitAsync();
        }
        catch (Win32Exception e) when (e.NativeErrorCode == 1223)
        {
            // Native error 1223 is what Windows reports when the user cancels the UAC elevation
            // prompt.
            return ServiceStartResult.UACDenied;
        }
        catch
        {
            return ServiceStartResult.Failed;
        }

        // The exit code of sc is not read; the result depends only on the service status
        // afterwards.
        return await WaitUntilStartSettledAsync() ? ServiceStartResult.Success : ServiceStartResult.Failed;
    }

    private static async Task<bool> WaitUntilStartSettledAsync()
    {
        try
        {
            using var sc = new ServiceController(ServiceName);
            // A service that stays start-pending for half a minute counts as failed, so the dialog
            // offers the retry again.
            for (var waited = 0; sc.Status == ServiceControllerStatus.StartPending && waited < 120; waited++)
            {
                // At most 120 polls of 250 ms each, which caps the wait at 30 seconds.
                await Task.Delay(250);
                sc.Refresh();
            }
            return sc.Status == ServiceControllerStatus.Running;
        }
        catch (InvalidOperationException)
        {
            return false;
        }
    }
}
