/*
 * Holds shortcut drafts in memory only. Save replaces the whole list with a copy of what it is
 * given, and Drafts returns that list, which is empty until the first Save.
 */
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.Studio.Common.Services.Shortcuts;

namespace Obvoto.Studio.Services.Shortcuts;

internal sealed record ShortcutDraft(string DeviceClass, string DeviceId, string ActionId, ShortcutBinding? Shortcut);

internal sealed class ShortcutDraftStore : IShortcutDraftStore
{
    private IReadOnlyList<ShortcutDraft> _drafts = Array.Empty<ShortcutDraft>();

    public IReadOnlyList<ShortcutDraft> Drafts => _drafts;

    public void Save(IEnumerable<ShortcutDraft> drafts)
    {
        _drafts = drafts.ToList();
    }
}
