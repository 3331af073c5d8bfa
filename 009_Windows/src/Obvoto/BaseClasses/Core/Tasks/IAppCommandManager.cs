/*
 * Runs app commands by name, by instance, or as a list of command and parameter pairs, and tells
 * whether such a list counts as silent or standalone.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Tasks;

public interface IAppCommandManager
{
    Task RunAsync(string commandName, string? parameter = null);

    Task RunAsync(IAppCommand appCommand, string? parameter = null);

    Task RunAsync(IReadOnlyList<(IAppCommand appCommand, string parameter)> appCommands);

    bool AreCommandsSilent(IReadOnlyList<(IAppCommand appCommand, string? parameter)> appCommands);

    bool AreCommandsStandalone(IReadOnlyList<(IAppCommand appCommand, string? parameter)> appCommands);

    /// <summary>
    /// Turns command-line name and parameter pairs into the command and parameter pairs that the
    /// other methods take.
    /// </summary>
    IReadOnlyList<(IAppCommand appCommand, string? parameter)> GetAppCommands(List<(string name, string? parameter)> commandLineParameters);
}
