/*
 * Maps an exception caught while accessing a script file to a ScriptFileStatus.
 */
using System;
using System.IO;

namespace Obvoto.Prompter.Datatypes;

public static class ScriptFileStatusExtensions
{
    public static ScriptFileStatus ToScriptFileStatus(this Exception ex)
    {
        // Arms are tested in order, so the not-found exceptions, which derive from IOException,
        // must come before the IOException arm.
        return ex switch
        {
            FileNotFoundException or DirectoryNotFoundException => ScriptFileStatus.FileNotFound,
            UnauthorizedAccessException => ScriptFileStatus.AccessDenied,
            IOException => ScriptFileStatus.FileLocked,
            _ => ScriptFileStatus.UnknownError
        };
    }
}
