/*
 * Starts a caller-built Process, waits for it to exit within a timeout and returns its exit code,
 * turning every failure into -1: a null process, Start returning false, a timeout or any thrown
 * exception. A non-null process is disposed in the finally block on every path, so callers must
 * not use it after the call.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.WaveLink.AppLogic.Utility;
public class ProcessHelper
{
    public static async Task<int> StartProcessAsync(Process process, TimeSpan timeout, ILogger? log = null)
    {
        if (process == null)
        {
            log?.LogError("Failed to start process with elevation.");
            return -1;
        }
        try
        {
            if (!process.Start())
            {
                log?.LogError("Failed to start process.");
                return -1;
            }

            log?.LogInformation("Process started.");

            // The timeout is truncated to whole milliseconds, so 1.5 s becomes 1500, and the token
            // cancels the wait once that time has passed.
            using var cts = new CancellationTokenSource((int)timeout.TotalMilliseconds);
            try
            {
                await process.WaitForExitAsync(cts.Token);
            }
            catch (OperationCanceledException)
            {
                // Killing the entire tree also ends any child processes the started process
                // launched, before -1 is returned.
                process.Kill(entireProcessTree: true);
                log?.LogError("Process killed due to timeout.");
                return -1;
            }

            log?.LogInformation("Process exited with code: {exitCode}", process.ExitCode);
            return process.ExitCode;
        }
        catch (System.ComponentModel.Win32Exception e)
        {
            log?.LogError(e, "Process start failed");
            return -1;
        }
        catch (System.InvalidOperationException e)
        {
            log?.LogError(e, "Process is invalid");
            return -1;
        }
        catch (Exception e)
        {
            log?.LogError(e, "Unexpected error starting process");
            return -1;
        }
        finally
        {
            process.Dispose();
        }
    }
}
