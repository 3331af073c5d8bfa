using System.Collections.Generic;

namespace Obvoto.Studio.Services.Shortcuts;

/// <summary>
/// Defines the drafts currently stored in Settings.
/// </summary>
internal interface IShortcutDraftStore
{
    /// <summary>
    /// Gets the drafts currently stored in Settings.
    /// </summary>
    IReadOnlyList<ShortcutDraft> Drafts { get; }

    /// <summary>
    /// Replaces the drafts stored in Settings.
    /// </summary>
    void Save(IEnumerable<ShortcutDraft> drafts);
}
