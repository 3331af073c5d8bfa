/*
 * Finds an existing file path for a script entry and opens its folder through the launcher,
 * passing the file name along.
 */
using System.IO;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.Prompter.Datatypes;

namespace Obvoto.Prompter.Helpers;

internal static class ScriptFileLocationHelper
{
    public static bool TryGetFilePath(IScriptEntry entry, out string filePath)
    {
        // Directory is tried first as a full file path. The combined Directory and file name are
        // checked only if no file exists there.
        filePath = entry.Directory;
        if (!string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath))
        {
            return true;
        }

        filePath = entry.CompletePath;
        return !string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath);
    }

    public static Task OpenFileLocationAsync(ILauncherWrapper launcher, string filePath)
    {
        return launcher.LaunchFolderAsync(
            Path.GetDirectoryName(filePath),
            Path.GetFileName(filePath));
    }
}
