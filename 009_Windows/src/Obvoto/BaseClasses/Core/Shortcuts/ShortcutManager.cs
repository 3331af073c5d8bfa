/*
 * Keeps the shortcut of each action in one dictionary, which Load builds from the defaults
 * overlaid with the stored entries and Save writes back after every change. Assign, Unassign,
 * ResetOne and ResetAll edit the dictionary under the lock and then call Save outside it, so no
 * settings call is made while the lock is held. Save also stores a keyless entry for each removed
 * default, and Load turns that entry back into a removal, so the removal survives a restart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.Core.Settings;
using Windows.System;

namespace Obvoto.BaseClasses.Core.Shortcuts;

/// <summary>
/// Holds the keyboard shortcut of each action: the defaults, overlaid by what the user changed
/// (<see cref="ShortcutSettings.SavedBindings"/>). A binding is refused when the OS reserves its
/// keys (<see cref="ShortcutSettings.OsReservedCombinations"/>) or another action already uses
/// them; a removed default is stored as a binding without key, so it stays removed.
/// </summary>
public sealed class ShortcutManager : IShortcutManager
{
    private readonly ISettingsService _settings;
    private readonly Dictionary<string, ShortcutBinding> _defaults;
    private readonly Dictionary<string, ShortcutBinding> _bindings = new(StringComparer.Ordinal);
    private readonly object _lock = new();

    public ShortcutManager(ISettingsService settings) : this(settings, [])
    {
    }

    public ShortcutManager(ISettingsService settings, IEnumerable<ShortcutBinding> defaults)
    {
        _settings = settings ?? throw new ArgumentNullException(nameof(settings));
        // Entries with an empty action id are dropped, and when an action appears twice the later
        // binding wins; a null sequence gives no defaults.
        _defaults = (defaults ?? []).Where(d => !string.IsNullOrEmpty(d.ActionId))
            .GroupBy(d => d.ActionId, StringComparer.Ordinal)
            .ToDictionary(g => g.Key, g => g.Last(), StringComparer.Ordinal);
        // Load runs here, so stored user changes are in effect as soon as the manager exists.
        Load();
    }

    public IReadOnlyDictionary<string, ShortcutBinding> Bindings
    {
        // Returns a copy taken under the lock, so callers can enumerate it while other threads
        // change the bindings.
        get { lock (_lock) return new Dictionary<string, ShortcutBinding>(_bindings, StringComparer.Ordinal); }
    }

    public IReadOnlyDictionary<string, ShortcutBinding> Defaults => _defaults;

    public bool Assign(string actionId, ShortcutBinding binding)
    {
        ArgumentException.ThrowIfNullOrEmpty(actionId);
        // The action id is set before the conflict check, so FindConflict skips the action's own
        // current binding and giving an action the keys it already has succeeds.
        binding = binding with { ActionId = actionId };
        // A keyless binding is refused because Load reads a stored keyless entry as a removal.
        if (binding.Key == VirtualKey.None || IsReservedByOS(binding))
        {
            return false;
        }

        lock (_lock)
        {
            // With Ctrl+S held by "save", assigning Ctrl+S to "export" finds "save" and returns
            // false; Enabled is not compared, so a disabled binding still blocks its keys.
            var conflict = FindConflict(binding);
            if (conflict is not null && conflict != actionId)
            {
                return false;
            }

            _bindings[actionId] = binding;
        }

        // Every change is saved at once; the callers never call Save after one.
        Save();
        return true;
    }

    public void Unassign(string actionId)
    {
        lock (_lock) _bindings.Remove(actionId);
        Save();
    }

    public void ResetOne(string actionId)
    {
        lock (_lock)
        {
            // The default comes back unless another action has taken its keys meanwhile.
            if (_defaults.TryGetValue(actionId, out var binding) && FindConflict(binding) is null)
            {
                _bindings[actionId] = binding;
            }
            else
            {
                // When the action has a default, Save then writes a keyless entry for it, so after
                // Load the action stays without a shortcut rather than getting back the keys that
                // now conflict.
                _bindings.Remove(actionId);
            }
        }

        Save();
    }

    public void ResetAll()
    {
        lock (_lock)
        {
            _bindings.Clear();
            foreach (var (id, binding) in _defaults) _bindings[id] = binding;
        }

        Save();
    }

    public string? GetConflict(ShortcutBinding binding)
    {
        lock (_lock) return FindConflict(binding);
    }

    /// <summary>The action, other than the binding's own, that already uses the binding's keys.</summary>
    private string? FindConflict(ShortcutBinding binding)
        => _bindings.Values
            .Where(b => b.Key != VirtualKey.None && b.HasSameKeys(binding) && b.ActionId != binding.ActionId)
            .Select(b => b.ActionId)
            .FirstOrDefault();

    /// <summary>
    /// Compares the same fields as HasSameKeys with the list from the settings; a missing list
    /// reserves nothing.
    /// </summary>
    public bool IsReservedByOS(ShortcutBinding binding)
        => _settings.Get(ShortcutSettings.OsReservedCombinations)?
               .Any(r => r.Key == binding.Key && r.Ctrl == binding.Ctrl && r.Shift == binding.Shift && r.Alt == binding.Alt)
           ?? false;

    public void Save()
    {
        List<ShortcutBindingDto> dtos;
        lock (_lock)
        {
            dtos = _bindings.Values.Select(ShortcutBindingDto.From).ToList();
            // Each default that is absent from the dictionary is written as a disabled keyless
            // entry, which is the removal marker Load reads.
            foreach (var id in _defaults.Keys.Where(id => !_bindings.ContainsKey(id)))
            {
                dtos.Add(new ShortcutBindingDto { ActionId = id, Key = VirtualKey.None, Enabled = false });
            }
        }

        _settings.Set(ShortcutSettings.SavedBindings, new ShortcutsData { Version = 1, Bindings = dtos });
    }

    public void Load()
    {
        var saved = _settings.Get(ShortcutSettings.SavedBindings);
        lock (_lock)
        {
            _bindings.Clear();
            // Defaults go in first so the stored entries overlay them: a stored binding replaces
            // its action's default, and a stored keyless entry removes it.
            foreach (var (id, binding) in _defaults) _bindings[id] = binding;
            foreach (var dto in saved?.Bindings ?? [])
            {
                if (string.IsNullOrEmpty(dto.ActionId)) continue;
                if (dto.Key == VirtualKey.None)
                {
                    _bindings.Remove(dto.ActionId);
                }
                else
                {
                    _bindings[dto.ActionId] = dto.ToBinding();
                }
            }
        }
    }
}
