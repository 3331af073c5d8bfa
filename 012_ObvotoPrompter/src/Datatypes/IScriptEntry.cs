/*
 * Describes a script file by identity, location, timestamps, access status and flags. Most members
 * are read-only to callers, while internal setters let this assembly change the file name,
 * directory, last-written time, status and favorite, named and draft flags.
 */
namespace Obvoto.Prompter.Datatypes;

public interface IScriptEntry
{
    public string Guid { get; }

    public string FriendlyName { get; }

    public string FileNameWithExtension { get; internal set; }

    public string FileName { get; }

    public string Directory { get; internal set; }

    public string CompletePath { get; }

    public string Extension { get; }

    public DateTimeOffset CreatedAt { get; }

    public DateTimeOffset LastRead { get; }

    public DateTimeOffset LastWritten { get; internal set; }

    public ScriptFileStatus Status { get; internal set; }

    public bool IsAvailable { get; }

    public bool IsFavorite { get; internal set; }

    public bool IsNamed { get; internal set; }

    public bool IsDraft { get; internal set; }
}
