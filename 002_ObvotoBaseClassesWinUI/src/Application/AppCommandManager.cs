/*
 * Looks up the registered commands by name, ignoring case, and runs them, logging each run. The
 * constructor copies the injected commands into a list once, and every name lookup goes through
 * Find. Running by name throws ArgumentException when no command matches, while GetAppCommands
 * silently drops command-line names that match nothing. The batch overload awaits each command in
 * turn, so a failure stops the commands after it.
 */
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Tasks;

namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// Runs the application's commands (every registered <see cref="IAppCommand"/>), found by name, case-insensitively,
/// from the command line or by code.
/// </summary>
public sealed class AppCommandManager(IEnumerable<IAppCommand> appCommands, ILogger<AppCommandManager> log) : IAppCommandManager
{
    private readonly IReadOnlyList<IAppCommand> _appCommands = appCommands.ToList();

    public Task RunAsync(string commandName, string? parameter = null)
    {
        var appCommand = Find(commandName)
            ?? throw new ArgumentException($"No app command is named {commandName}.", nameof(commandName));
        return RunAsync(appCommand, parameter);
    }

    public Task RunAsync(IAppCommand appCommand, string? parameter = null)
    {
        log.LogInformation("Running app command {Name}", appCommand.Name);
        return appCommand.RunAsync(parameter);
    }

    public async Task RunAsync(IReadOnlyList<(IAppCommand appCommand, string parameter)> appCommands)
    {
        foreach (var (appCommand, parameter) in appCommands)
        {
            await RunAsync(appCommand, parameter);
        }
    }

    /// <summary>
    /// An empty list counts as silent (All is true), but as not standalone (Any is false).
    /// </summary>
    public bool AreCommandsSilent(IReadOnlyList<(IAppCommand appCommand, string? parameter)> appCommands) =>
        appCommands.All(c => c.appCommand.IsSilent);

    public bool AreCommandsStandalone(IReadOnlyList<(IAppCommand appCommand, string? parameter)> appCommands) =>
        appCommands.Any(c => c.appCommand.IsStandalone);

    public IReadOnlyList<(IAppCommand appCommand, string? parameter)> GetAppCommands(List<(string name, string? parameter)> commandLineParameters) =>
        commandLineParameters
            .Select(p => (appCommand: Find(p.name), p.parameter))
            .Where(c => c.appCommand is not null)
            .Select(c => (c.appCommand!, c.parameter))
            .ToList();

    /// <summary>
    /// If two commands share a name, differing only in case, the first registered one wins.
    /// </summary>
    private IAppCommand? Find(string name) =>
        _appCommands.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
}
