/*
 * An open script with content, dirty and load flags, status and change events. OpenAsync hands out
 * a lease that is disposed asynchronously. Saving and reloading report a ScriptFileStatus, and
 * SaveAsync creates a missing file by default.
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

    event EventHandler<string>? ContentChanged;
    event EventHandler? StatusChanged;
    event EventHandler? Saved;

    Task<IScriptDocumentLease> OpenAsync();
    Task UpdateContent(string content);
    Task AcceptLoadedContent(string content);
    Task<ScriptFileStatus> SaveAsync(bool createIfMissing = true);
    Task<ScriptFileStatus> ReloadAsync();
}

public interface IScriptDocumentLease : IAsyncDisposable
{
    IScriptDocument Document { get; }
}
