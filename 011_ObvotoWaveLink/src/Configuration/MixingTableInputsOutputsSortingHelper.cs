/*
 * Keeps the user's order of mixer input IDs and mix IDs, loaded from the settings service in the
 * constructor. Each list has its own lock. Getters hand out copies, while setters replace the
 * stored contents, then persist both lists through Save and raise OrderChanged.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.Configuration;

public class MixingTableInputsOutputsSortingHelper : IMixingTableInputsOutputsSortingHelper, IMixerOrderNotifier
{
    public event EventHandler OrderChanged;

    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Separate locks let input and mix orders be read or replaced independently.
    /// </summary>
    private readonly Lock _inputsLock = new();
    private readonly Lock _mixesLock = new();
    private readonly List<string> _sortedInputIds = [];
    private readonly List<string> _sortedMixIds = [];

    public MixingTableInputsOutputsSortingHelper(ISettingsService settingsService)
    {
        _settingsService = settingsService;
        // Loading in the constructor makes both orders available as soon as the helper exists.
        Load();
    }

    public IReadOnlyList<string> SortedInputIds
    {
        // Returns a copy taken under the lock, so readers do not see later changes and can
        // enumerate it while the order is being replaced.
        get
        {
            using (_inputsLock.EnterScope())
            {
                return new List<string>(_sortedInputIds).AsReadOnly();
            }
        }
        set
        {
            using (_inputsLock.EnterScope())
            {
                _sortedInputIds.Clear();
                _sortedInputIds.AddRange(value);
            }

            // Called after the lock is released. Save takes both locks itself and writes both
            // lists, so changing one order also rewrites the other setting.
            Save();
            // Raised on the setter's thread, only after the new order has been stored and saved.
            OrderChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public IReadOnlyList<string> SortedMixIds
    {
        // Returns a copy taken under the lock, so a caller cannot change the stored order without
        // the lock.
        get
        {
            using (_mixesLock.EnterScope())
            {
                return new List<string>(_sortedMixIds).AsReadOnly();
            }
        }
        set
        {
            using (_mixesLock.EnterScope())
            {
                _sortedMixIds.Clear();
                _sortedMixIds.AddRange(value);
            }

            Save();
            OrderChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private void Load()
    {
        // A missing setting becomes an empty order instead of null.
        var sortedInputList = _settingsService.Get<IList<string>>(AppLogicSettings.SortedInputList) ?? [];
        using (_inputsLock.EnterScope())
        {
            _sortedInputIds.Clear();
            _sortedInputIds.AddRange(sortedInputList);
        }

        var sortedMixList = _settingsService.Get<IList<string>>(AppLogicSettings.SortedMixList) ?? [];
        using (_mixesLock.EnterScope())
        {
            _sortedMixIds.Clear();
            _sortedMixIds.AddRange(sortedMixList);
        }
    }

    private void Save()
    {
        using (_inputsLock.EnterScope())
        {
            _settingsService.Set<IList<string>>(AppLogicSettings.SortedInputList, _sortedInputIds);
        }

        using (_mixesLock.EnterScope())
        {
            _settingsService.Set<IList<string>>(AppLogicSettings.SortedMixList, _sortedMixIds);
        }
    }
}
