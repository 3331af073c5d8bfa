using Obvoto.Prompter.Models.Scripts;

namespace Obvoto.Prompter.Services.Editor;

/// <summary>
/// A durable recovery copy of an open unsaved document, written where a crash cannot lose it
/// </summary>
public sealed class DocumentBackup
{
    public required Guid   Guid         { get; init; }
    public required string FriendlyName { get; init; }
    public string          CompletePath { get; init; } = string.Empty;
    public string          Content      { get; init; } = string.Empty;
    public DateTimeOffset  SavedAt      { get; init; }

    /// <summary>
    /// Builds a backup entry from a document's identity and current content
    /// </summary>
    /// <param name="document">The open document to capture</param>
    /// <returns>A backup entry holding the document's friendly name, GUID and the unsaved content</returns>
    public static DocumentBackup Create(IScriptDocument document) => new()
    {
        Guid         = Guid.Parse(document.Entry.Guid),
        FriendlyName = document.Entry.FriendlyName,
        CompletePath = document.Entry.CompletePath ?? string.Empty,
        Content      = document.Content,
        SavedAt      = DateTimeOffset.UtcNow,
    };
}
