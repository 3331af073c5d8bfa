/*
 * Tracks at most one disconnected virtual prompter id in settings. On disconnect, the id is
 * stored, and any earlier stored id that differs has its prompter shortcut bindings and target
 * info discarded. TryReclaimDisconnectedId hands the stored id out once and clears it. A later
 * disconnect then finds nothing stored, so the reclaimed id's shortcuts are not discarded.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Shortcuts;
using Microsoft.Extensions.Logging;

using StudioSettings = Obvoto.Studio.Configuration.Settings;

namespace Obvoto.Studio.Services.Shortcuts;

/// <summary>
/// Gives a disconnected virtual prompter's shortcuts back to the next one connected, instead of leaking them forever.
/// </summary>
internal sealed class VirtualPrompterReconnectService : IVirtualPrompterReconnectService
{
    private readonly ISettingsService _settingsService;
    private readonly IShortcutManager _shortcutManager;
    private readonly IShortcutTargetInfoStore _targetInfoStore;
    private readonly ILogger<VirtualPrompterReconnectService> _log;

    public VirtualPrompterReconnectService(
        ISettingsService settingsService,
        IShortcutManager shortcutManager,
        IShortcutTargetInfoStore targetInfoStore,
        ILogger<VirtualPrompterReconnectService> log)
    {
        _settingsService = settingsService;
        _shortcutManager = shortcutManager;
        _targetInfoStore = targetInfoStore;
        _log = log;
    }

    public void OnVirtualPrompterDisconnected(string serialNumber)
    {
        // A previously disconnected id whose shortcuts were never reclaimed is superseded by this one,
        // so its shortcuts are forgotten.
        var previousId = _settingsService.Get<string>(StudioSettings.DisconnectedVirtualPrompterId);
        // Disconnecting the same serial number again leaves its shortcuts alone.
        if (previousId is not null && previousId != serialNumber)
        {
            ForgetShortcuts(previousId);
        }

        // Only one disconnected id is kept, so this overwrites whatever was stored before.
        _settingsService.Set<string?>(StudioSettings.DisconnectedVirtualPrompterId, serialNumber);
    }

    /// <summary>
    /// Returns the stored id at most once. The setting is cleared before returning, so a second
    /// call yields null until the next disconnect.
    /// </summary>
    public string? TryReclaimDisconnectedId()
    {
        var serialNumber = _settingsService.Get<string>(StudioSettings.DisconnectedVirtualPrompterId);
        if (serialNumber is null)
        {
            return null;
        }

        _settingsService.Set<string?>(StudioSettings.DisconnectedVirtualPrompterId, null);
        return serialNumber;
    }

    private void ForgetShortcuts(string serialNumber)
    {
        // Matching ids are collected into a list first, so Unassign doesn't change Keys during
        // enumeration. Only ids that parse, with class "prompter" and this serial number, are
        // included.
        var orphanedActions = _shortcutManager.Bindings.Keys
            .Where(actionId => ShortcutActionId.TryParse(actionId, out var deviceClass, out var deviceId, out _)
                               && deviceClass == "prompter"
                               && deviceId == serialNumber)
            .ToList();

        if (orphanedActions.Count == 0)
        {
            return;
        }

        foreach (var actionId in orphanedActions)
        {
            _shortcutManager.Unassign(actionId);
            // Target info is dropped together with each binding, so no entry outlives its
            // shortcut.
            _targetInfoStore.Forget(actionId);
        }

        _log.LogInformation(
            "Discarded {Count} shortcut bindings for superseded disconnected virtual prompter '{SerialNumber}'",
            orphanedActions.Count,
            serialNumber);
    }
}
