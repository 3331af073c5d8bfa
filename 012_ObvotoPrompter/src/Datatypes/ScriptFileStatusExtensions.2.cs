/*
 * Maps a caught exception to the script file status it implies.
 */
namespace Obvoto.Prompter.Datatypes;

public static class ScriptFileStatusExtensions
{
    /// <summary>
    /// The not-found cases come before IOException, their base type, so they are not reported as
    /// FileLocked.
    /// </summary>
    public static ScriptFileStatus ToScriptFileStatus(this Exception ex) => ex switch
    {
        FileNotFoundException or
        DirectoryNotFoundException => ScriptFileStatus.FileNotFound,
        UnauthorizedAccessException => ScriptFileStatus.AccessDenied,
        IOException => ScriptFileStatus.FileLocked,
        _ => ScriptFileStatus.UnknownError
    };
}
