using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Shortcuts;

namespace Obvoto.Studio.Services.Shortcuts;

/// <summary>
/// The user's keyboard shortcuts: one binding per action id, kept in the shortcuts setting.
/// Every change is saved at once. Studio ships no default bindings, so a reset removes one.
/// </summary>
internal sealed class ShortcutManager : IShortcutManager
{
    private readonly ISettingsService _settings;
    private readonly Dictionary<string, ShortcutBinding> _bindings = new(StringComparer.Ordinal);

    public ShortcutManager(ISettingsService settings)
    {
        _settings = settings;
        Load();
    }

    public IReadOnlyDictionary<string, ShortcutBinding> Bindings => _bindings;

    public IReadOnlyDictionary<string, ShortcutBinding> Defaults { get; } = new Dictionary<string, ShortcutBinding>();

    /// <summary>
    /// Binds the keys to the action, replacing its previous keys. Refused for a key combination
    /// that Windows reserves or that another action already uses.
    /// </summary>
    public bool Assign(string actionId, ShortcutBinding binding)
    {
        binding = binding with { ActionId = actionId };
        if (IsReservedByOS(binding) || GetConflict(binding) is not null)
        {
            return false;
        }

        _bindings[actionId] = binding;
        Save();
        return true;
    }

    public void Unassign(string actionId)
    {
        if (_bindings.Remove(actionId))
        {
            Save();
        }
    }

    public void ResetOne(string actionId)
    {
        if (Defaults.TryGetValue(actionId, out var binding))
        {
            _bindings[actionId] = binding;
        }
        else
        {
            _bindings.Remove(actionId);
        }

        Save();
    }

    public void ResetAll()
    {
        _bindings.Clear();
        foreach (var (actionId, binding) in Defaults)
        {
            _bindings[actionId] = binding;
        }

        Save();
    }

    /// <summary>
    /// The other action that is bound to the same key combination, if any.
    /// </summary>
    public string? GetConflict(ShortcutBinding binding) =>
        _bindings.Values.FirstOrDefault(other => other.ActionId != binding.ActionId && other.HasSameKeys(binding)).ActionId is { Length: > 0 } actionId
            ? actionId
            : null;

    public bool IsReservedByOS(ShortcutBinding binding) =>
        _settings.Get(ShortcutSettings.OsReservedCombinations)
            .Any(reserved => reserved.Key == binding.Key && reserved.Ctrl == binding.Ctrl && reserved.Shift == binding.Shift && reserved.Alt == binding.Alt);

    public void Save() =>
        _settings.Set(ShortcutSettings.SavedBindings, new ShortcutsData
        {
            Version = 1,
            Bindings = _bindings.Values.Select(ShortcutBindingDto.From).ToList(),
        });

    public void Load()
    {
        _bindings.Clear();
        foreach (var dto in _settings.Get(ShortcutSettings.SavedBindings)?.Bindings ?? [])
        {
            if (!string.IsNullOrEmpty(dto.ActionId))
            {
                _bindings[dto.ActionId] = dto.ToBinding();
            }
        }
    }
}
