/*
 * Describes a script file's identity, location, timestamps, status and flags. Setters marked
 * internal let only this assembly change the name, folder, write time, status and flags, while
 * other callers only read them. ScriptFileExtensions lists file endings, each with its leading
 * dot, and ScriptFileStatus gives the outcome of file access.
 */
namespace Obvoto.Prompter.Datatypes;

public interface IScriptEntry
{
    string Guid { get; }
    string FriendlyName { get; }
    string FileNameWithExtension { get; internal set; }
    string FileName { get; }
    string Directory { get; internal set; }
    string CompletePath { get; }
    string Extension { get; }
    DateTimeOffset CreatedAt { get; }
    DateTimeOffset LastRead { get; }
    DateTimeOffset LastWritten { get; internal set; }
    ScriptFileStatus Status { get; internal set; }
    bool IsAvailable { get; }
    bool IsFavorite { get; internal set; }
    bool IsNamed { get; internal set; }
    bool IsDraft { get; internal set; }
}

internal static class ScriptFileExtensions
{
    public const string Markdown = ".md";
    public const string Text = ".txt";
    public const string Word = ".docx";
    public const string RichText = ".rtf";
    public const string Html = ".html";
    public const string HtmlAlternate = ".htm";
    public const string OpenDocument = ".odt";
}

public enum ScriptFileStatus
{
    Ok,
    FileNotFound,
    AccessDenied,
    FileLocked,
    NotOpen,
    UnknownError
}
