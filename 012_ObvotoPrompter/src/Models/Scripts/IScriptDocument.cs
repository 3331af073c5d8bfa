/*
 * Declares a script document with its entry, content, and loaded, dirty, draft and file status
 * state. Events report content changes, status changes and saves, and async calls open, update,
 * accept loaded content, save and reload it. OpenAsync hands out a lease that is released by
 * disposing it asynchronously.
 */
using Obvoto.Prompter.Datatypes;

namespace Obvoto.Prompter.Models.Scripts;

public interface IScriptDocument : IDisposable
{
    IScriptEntry Entry { get; }
    bool IsDirty { get; }
    bool IsLoaded { get; }
    bool IsDraft { get; }
    string Content { get; }
    ScriptFileStatus Status { get; }

    event EventHandler<string> ContentChanged;
    event EventHandler StatusChanged;
    event EventHandler Saved;

    Task<IScriptDocumentLease> OpenAsync();
    Task UpdateContent(string content);
    Task AcceptLoadedContent(string content);
    /// <summary>
    /// createIfMissing defaults to true, and the returned status gives the outcome of the save.
    /// </summary>
    Task<ScriptFileStatus> SaveAsync(bool createIfMissing = true);
    Task<ScriptFileStatus> ReloadAsync();
}

public interface IScriptDocumentLease : IAsyncDisposable
{
    IScriptDocument Document { get; }
}
