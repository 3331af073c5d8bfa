using System.Diagnostics;
using System.IO.Abstractions;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;

namespace Obvoto.WaveLink.Services.StreamDeck;

/// <summary>
/// Finds and opens the Stream Deck desktop application. It registers a custom URI scheme (<c>streamdeck://</c>)
/// which the app itself handles, so the install is located through the scheme's open command under
/// <c>HKEY_CLASSES_ROOT\streamdeck\shell\open\command</c>.
/// </summary>
internal sealed class StreamDeckAppLauncher : IStreamDeckAppLauncher
{
    private const string OpenCommandKey = @"streamdeck\shell\open\command";

    private readonly IFileSystem _fileSystem;
    private readonly ILogger<StreamDeckAppLauncher> _log;

    /// <summary>
    /// Initializes a new <see cref="StreamDeckAppLauncher" />.
    /// </summary>
    /// <param name="fileSystem">The file system.</param>
    /// <param name="log">The logger.</param>
    public StreamDeckAppLauncher(IFileSystem fileSystem, ILogger<StreamDeckAppLauncher> log)
    {
        _fileSystem = fileSystem;
        _log = log;
    }

    /// <inheritdoc />
    public Task<bool> IsInstalledAsync() =>
        Task.Run(() => FindExecutable() is not null);

    /// <inheritdoc />
    public Task OpenAsync() => Task.Run(() =>
    {
        var executable = FindExecutable();
        if (executable is null)
        {
            _log.LogWarning("The Stream Deck app is not installed");
            return;
        }

        try
        {
            // UseShellExecute lets the shell start the file as it would from Explorer; the
            // returned process handle is not kept, so it is disposed at once.
            Process.Start(new ProcessStartInfo(executable) { UseShellExecute = true })?.Dispose();
        }
        catch (Exception e)
        {
            _log.LogWarning(e, "Could not open the Stream Deck app");
        }
    });

    /// <summary>
    /// Extracts the executable path from a registry "shell open" command. The command is typically a quoted
    /// path, optionally followed by an argument such as <c>"%1"</c>.
    /// </summary>
    /// <param name="command">The command value.</param>
    /// <returns>The executable path, or <c>null</c> when it cannot be determined.</returns>
    internal static string? ExecutableFromCommand(string? command)
    {
        // Null, empty or whitespace-only commands yield null rather than throwing on the index
        // below.
        if (string.IsNullOrWhiteSpace(command))
        {
            return null;
        }

        command = command.Trim();
        // A quoted path may contain spaces, so it ends at the next quote, not at the first space.
        if (command[0] == '"')
        {
            var closingQuote = command.IndexOf('"', startIndex: 1);
            // A closing quote right after the opening one (an empty path) or no closing quote at
            // all both give null. Example: "\"C:\\A B\\x.exe\" \"%1\"" yields C:\A B\x.exe.
            return closingQuote > 1 ? command.Substring(1, closingQuote - 1) : null;
        }

        var firstSpace = command.IndexOf(' ');
        // An unquoted command is cut at the first space, so an unquoted path containing spaces
        // comes back truncated.
        return firstSpace < 0 ? command : command.Substring(0, firstSpace);
    }

    private string? FindExecutable()
    {
        try
        {
            using var key = Registry.ClassesRoot.OpenSubKey(OpenCommandKey);
            var executable = ExecutableFromCommand(key?.GetValue(null) as string);
            // A registered path whose file no longer exists counts as not installed.
            return executable is not null && _fileSystem.File.Exists(executable) ? executable : null;
        }
        catch (Exception e)
        {
            _log.LogWarning(e, "Could not look up the Stream Deck app");
            return null;
        }
    }
}
