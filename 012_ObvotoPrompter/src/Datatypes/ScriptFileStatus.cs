/*
 * Script file access results, where Ok is the default zero value.
 */
namespace Obvoto.Prompter.Datatypes;

public enum ScriptFileStatus
{
    Ok,
    FileNotFound,

    AccessDenied,

    FileLocked,

    NotOpen,

    UnknownError
}
