using Obvoto.Prompter.Models.Scripts;

namespace Obvoto.Prompter.Services.Editor;

public interface IDocumentBackupService
{
    /// <summary>Loads all persisted backups.</summary>
    Task InitializeAsync();

    /// <summary>All known backups, keyed by document guid.</summary>
    IReadOnlyDictionary<Guid, DocumentBackup> Backups { get; }

    /// <summary>
    /// Backups are keyed by document guid in Backups.
    /// </summary>
    Task CreateBackupAsync(IScriptDocument document);
    /// <summary>
    /// Synchronous, unlike the other mutating members.
    /// </summary>
    void Delete(Guid guid);

    /// <summary>
    /// Removes backup entries whose GUID is not in <paramref name="knownGuids"/>.
    /// </summary>
    Task RemoveOrphansAsync(IReadOnlySet<Guid> knownGuids);
}
