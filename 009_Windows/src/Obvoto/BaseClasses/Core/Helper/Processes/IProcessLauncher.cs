using System.Diagnostics;

namespace Obvoto.BaseClasses.Core.Helper.Processes;
/// <summary>
/// The returned wrapper is IDisposable, and the caller disposes it once it is done with the
/// process.
/// </summary>
public interface IProcessLauncher
{
    /// <summary>
    /// Starts a process using the provided ProcessStartInfo configuration.
    /// </summary>
    /// <param name="processStartInfo">The ProcessStartInfo defining the process to start and its execution parameters.</param>
    /// <returns>An <see cref="IProcessWrapper"/> instance representing the started process.</returns>
    IProcessWrapper Start(ProcessStartInfo processStartInfo);
}
