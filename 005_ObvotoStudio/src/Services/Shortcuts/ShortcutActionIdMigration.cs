/*
 * Renames saved shortcut action ids and drafts using a fixed table from (device class, old action
 * key) to a new key. Run migrates the shortcut manager's bindings first. Each mapped binding moves
 * to the id formatted from the same device class and serial number with the new key, and its
 * target info moves with it. Drafts are then rewritten through the draft store. Bindings are saved
 * only when at least one changed, and drafts only when the migrated list differs from the stored
 * one.
 */
using System.Collections.Frozen;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.Studio.Common.Services.Shortcuts;
using Obvoto.Prompter.Datatypes.Devices;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services.Shortcuts;

/// <summary>
/// Rewrites persisted shortcut IDs that predate property-driven action IDs: the per-device
/// toggle/overlay/mode actions were replaced by actions generated from properties.
/// </summary>
internal sealed class ShortcutActionIdMigration
{
    /// <summary>
    /// Old action key → new action key, per device class. Omitted sub-actions are unchanged.
    /// </summary>
    private static readonly FrozenDictionary<(string DeviceClass, string ActionKey), string> NewActionKeys =
        new Dictionary<(string, string), string>
        {
            // Lookups match the exact device class and old action key, so the same old key can map
            // differently per class. For example, a parsed id with class "camera" and key
            // "toggleOverlay" moves to NextKey("hudMode"), keeping its class and serial number.
            [("prompter", "playPause")] = PropertyShortcutActions.ToggleKey("isScriptPlaying"),
            [("prompter", "togglePower")] = PropertyShortcutActions.ToggleKey("isEnabled"),
            [("prompter", "toggleOverlay")] = PropertyShortcutActions.NextKey("overlayType"),
            [("prompter", "setContentModeDisplay")] = PropertyShortcutActions.SetKey("contentMode", (int)PrompterContentMode.Display),
            [("prompter", "setContentModeChat")] = PropertyShortcutActions.SetKey("contentMode", (int)PrompterContentMode.Chat),
            [("prompter", "setContentModeScript")] = PropertyShortcutActions.SetKey("contentMode", (int)PrompterContentMode.Script),
            [("prompter", "changeContentMode")] = PropertyShortcutActions.NextKey("contentMode"),
            [("capture", "toggleRecording")] = PropertyShortcutActions.ToggleKey("isRecording"),
            [("camera", "toggleRecording")] = PropertyShortcutActions.ToggleKey("isRecording"),
            [("camera", "toggleOverlay")] = PropertyShortcutActions.NextKey("hudMode"),
            [("camera", "changeFramePreset")] = PropertyShortcutActions.NextKey("framePreset"),
        }.ToFrozenDictionary();

    private readonly IShortcutManager _shortcutManager;
    private readonly IShortcutTargetInfoStore _targetInfoStore;
    private readonly IShortcutDraftStore _draftStore;
    private readonly ILogger<ShortcutActionIdMigration> _log;

    public ShortcutActionIdMigration(
        IShortcutManager shortcutManager,
        IShortcutTargetInfoStore targetInfoStore,
        IShortcutDraftStore draftStore,
        ILogger<ShortcutActionIdMigration> log)
    {
        _shortcutManager = shortcutManager;
        _targetInfoStore = targetInfoStore;
        _draftStore = draftStore;
        _log = log;
    }

    /// <summary>
    /// Migrates bindings and drafts. Returns true when bindings changed.
    /// </summary>
    public bool Run()
    {
        // Bindings are migrated before drafts, and the return value reports only binding changes,
        // so a change to drafts alone still returns false.
        var bindingsChanged = MigrateBindings();
        MigrateDrafts();

        if (bindingsChanged)
        {
            _shortcutManager.Save();
        }

        return bindingsChanged;
    }

    /// <summary>
    /// Shared by the binding and draft passes; the out value is meaningful only when this returns
    /// true.
    /// </summary>
    internal static bool TryGetNewActionKey(string deviceClass, string actionKey, out string newActionKey)
        => NewActionKeys.TryGetValue((deviceClass, actionKey), out newActionKey!);

    private bool MigrateBindings()
    {
        var changed = false;

        // Iterates a copy, since the Unassign and Assign calls below change Bindings while the
        // loop runs.
        foreach (var (actionId, binding) in _shortcutManager.Bindings.ToList())
        {
            // Ids that don't parse, or whose class and key have no entry in the table, are left
            // exactly as they are.
            if (!ShortcutActionId.TryParse(actionId, out var deviceClass, out var serialNumber, out var key) ||
                !TryGetNewActionKey(deviceClass, key, out var newKey))
            {
                continue;
            }

            var newActionId = ShortcutActionId.Format(deviceClass, serialNumber, newKey);

            // Unassign first so the binding doesn't look like a duplicate of itself.
            _shortcutManager.Unassign(actionId);

            // At this point the old binding is already unassigned and is not put back, so only its
            // target info remains to clean up.
            if (_shortcutManager.Bindings.ContainsKey(newActionId))
            {
                // The device keeps the shortcut it had since its current action already had one.
                changed = true;
                _targetInfoStore.Forget(actionId);
                _log.LogInformation("Dropped shortcut '{OldActionId}': '{NewActionId}' already has one", actionId, newActionId);
                continue;
            }

            if (!_shortcutManager.Assign(newActionId, binding with { ActionId = newActionId }))
            {
                // Trigger already taken: keep the shortcut under its old action id rather than lose it
                if (!_shortcutManager.Assign(actionId, binding))
                {
                    // Both assignments failed: the old binding was removed above and nothing
                    // replaced it, so the bindings did change.
                    changed = true;
                    _log.LogError("Shortcut '{OldActionId}' could not be moved to '{NewActionId}' or restored, so it is lost", actionId, newActionId);
                }
                else
                {
                    // Restored under the old id, so the net state is unchanged and changed is left
                    // as it was.
                    _log.LogWarning("Shortcut '{OldActionId}' could not be moved to '{NewActionId}' and stays as it was", actionId, newActionId);
                }
                continue;
            }

            // The target info is stored under the new full id, but its ActionId field takes only
            // the bare new key, not the formatted id.
            var targetInfo = _targetInfoStore.TryGet(actionId);
            if (targetInfo is not null)
            {
                // Remember runs before Forget, so the info is present in the store at every step
                // between the two calls.
                _targetInfoStore.Remember(newActionId, targetInfo with { ActionId = newKey });
                _targetInfoStore.Forget(actionId);
            }

            changed = true;
            _log.LogInformation("Moved shortcut '{OldActionId}' to '{NewActionId}'", actionId, newActionId);
        }

        return changed;
    }

    private void MigrateDrafts()
    {
        var drafts = _draftStore.Drafts;

        // Only drafts with a non-null DeviceClass and ActionId and a table entry are rewritten,
        // and their ActionId holds the bare action key. Every other draft passes through
        // unchanged, so record equality in SequenceEqual spots a no-op run.
        var migrated = drafts.Select(draft =>
            draft is { DeviceClass: { } deviceClass, ActionId: { } actionId } &&
            TryGetNewActionKey(deviceClass, actionId, out var newKey)
                ? draft with { ActionId = newKey }
                : draft).ToList();

        // Only persist when the list actually changed.
        if (!migrated.SequenceEqual(drafts))
        {
            _draftStore.Save(migrated);
        }
    }
}
