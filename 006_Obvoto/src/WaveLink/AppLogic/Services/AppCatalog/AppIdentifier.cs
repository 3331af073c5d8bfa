/*
 * Describes an app by up to three optional keys: AUMID, process name and executable path. It
 * relates them to AppInfo in two directions. Matches tests an AppInfo against whichever keys are
 * set, and ToAppInfo builds an AppInfo from one chosen key. Each factory sets exactly one key and
 * leaves the other two null.
 */
using Obvoto.BaseClasses.Core.AppInfo;

namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog;

public record AppIdentifier
{
    public string? Aumid { get; init; }

    public string? ProcessName { get; init; }

    public string? ExecutablePath { get; init; }

    /// <summary>
    /// Returns true as soon as one key is non-blank on both sides and equal ignoring case. Keys are
    /// tried in the order AUMID, process name, path. Blank keys never match, so an identifier with
    /// no keys matches nothing.
    /// </summary>
    public bool Matches(AppInfo appInfo)
    {
        if (appInfo is null)
        {
            return false;
        }

        if (!string.IsNullOrWhiteSpace(Aumid) &&
            !string.IsNullOrWhiteSpace(appInfo.Aumid) &&
            string.Equals(Aumid, appInfo.Aumid, StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        if (!string.IsNullOrWhiteSpace(ProcessName) &&
            !string.IsNullOrWhiteSpace(appInfo.ProcessName) &&
            string.Equals(ProcessName, appInfo.ProcessName, StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        if (!string.IsNullOrWhiteSpace(ExecutablePath) &&
            !string.IsNullOrWhiteSpace(appInfo.ExecutablePath) &&
            string.Equals(ExecutablePath, appInfo.ExecutablePath, StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Picks AUMID first, then path, then process name, which doubles as the display name. This is
    /// not the same order as Matches. With every key blank it falls back to an AppInfo whose
    /// display name is "Unknown".
    /// </summary>
    public AppInfo ToAppInfo()
    {
        if (!string.IsNullOrWhiteSpace(Aumid))
        {
            return AppInfo.FromAumid(Aumid);
        }

        if (!string.IsNullOrWhiteSpace(ExecutablePath))
        {
            return AppInfo.FromExecutablePath(ExecutablePath);
        }

        if (!string.IsNullOrWhiteSpace(ProcessName))
        {
            return AppInfo.FromData(ProcessName, displayName: ProcessName);
        }

        return AppInfo.FromDisplayName("Unknown");
    }

    public static AppIdentifier FromAumid(string aumid) => new() { Aumid = aumid };

    public static AppIdentifier FromProcessName(string processName) => new() { ProcessName = processName };

    public static AppIdentifier FromExecutablePath(string path) => new() { ExecutablePath = path };
}
