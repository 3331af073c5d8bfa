/*
 * Starts processes and returns each one behind IProcessWrapper; TrustedInstallerExecutor receives
 * its launcher through IProcessLauncher. ProcessWrapper passes the id, exit code, waiting and
 * disposal straight through to the wrapped Process.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Helper.Processes;

/// <summary>Starts processes with <see cref="Process.Start(ProcessStartInfo)"/>.</summary>
public sealed class ProcessLauncher : IProcessLauncher
{
    public IProcessWrapper Start(ProcessStartInfo processStartInfo)
    {
        ArgumentNullException.ThrowIfNull(processStartInfo);
        // Process.Start returns null when it starts no new process, for example when the shell
        // hands the request to a process that is already running.
        var process = Process.Start(processStartInfo)
                      ?? throw new InvalidOperationException($"{processStartInfo.FileName} did not start a process.");
        return new ProcessWrapper(process);
    }
}

/// <summary>An <see cref="IProcessWrapper"/> over a <see cref="Process"/>.</summary>
public sealed class ProcessWrapper(Process process) : IProcessWrapper
{
    public int Id => process.Id;

    /// <summary>
    /// Process.ExitCode throws until the process has exited, so await WaitForExitAsync before
    /// reading this.
    /// </summary>
    public int ExitCode => process.ExitCode;

    public Task WaitForExitAsync(CancellationToken cancellationToken) => process.WaitForExitAsync(cancellationToken);

    public void Dispose() => process.Dispose();
}
