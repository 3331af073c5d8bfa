/*
 * Wraps a started process: its Id, its ExitCode and a cancellable, awaitable wait for exit;
 * disposable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Helper.Processes;
public interface IProcessWrapper : IDisposable
{
    int Id { get; }

    int ExitCode { get; }
    Task WaitForExitAsync(CancellationToken cancellationToken);
}
