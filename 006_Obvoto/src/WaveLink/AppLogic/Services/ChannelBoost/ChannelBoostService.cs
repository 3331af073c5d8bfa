/*
 * Holds per-input boost state in a concurrent dictionary keyed by the input's Id string. Each
 * setter creates or updates an entry and then raises BoostChanged followed by
 * PersistedStateChanged, the event that configuration change subscribers such as the save
 * scheduler listen to. GetAllStates exports only entries that are enabled or carry a positive
 * boost, and LoadStates writes entries back without raising either event.
 */
using System.Collections.Concurrent;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Services.Configuration;

namespace Obvoto.WaveLink.AppLogic.Services.ChannelBoost;

/// <summary>
/// Thread-safe channel boost state storage.
/// </summary>
internal class ChannelBoostService : IChannelBoostService, IConfigurationChangeSource
{
    /// <summary>
    /// Maximum boost value in dB.
    /// </summary>
    internal const double MaxBoostDb = 12.0;

    /// <summary>
    /// Keyed by AudioInputId.Id rather than the AudioInputId itself, so the keys match those that
    /// GetAllStates returns and LoadStates accepts.
    /// </summary>
    private readonly ConcurrentDictionary<string, ChannelBoostState> _boostStates = new();

    /// <inheritdoc />
    public event EventHandler<ChannelBoostChangedEventArgs>? BoostChanged;

    /// <inheritdoc />
    public event EventHandler? PersistedStateChanged;

    private void NotifyBoostChanged(AudioInputId inputId)
    {
        BoostChanged?.Invoke(this, new ChannelBoostChangedEventArgs(inputId));
        PersistedStateChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc />
    public ChannelBoostState GetBoost(AudioInputId inputId)
    {
        // An input with no entry reads as disabled at 0 dB, and that default is not stored.
        return _boostStates.GetValueOrDefault(inputId.Id, new ChannelBoostState(false, 0.0));
    }

    /// <inheritdoc />
    public void SetEnabled(AudioInputId inputId, bool enabled)
    {
        // With no existing entry the new one starts at 0 dB; otherwise only IsEnabled is replaced
        // and BoostDb is kept.
        _boostStates.AddOrUpdate(
            inputId.Id,
            new ChannelBoostState(enabled, 0.0),
            (_, existing) => existing with { IsEnabled = enabled }
        );

        // Both events fire even when the stored value did not actually change.
        NotifyBoostChanged(inputId);
    }

    /// <inheritdoc />
    public void SetBoostDb(AudioInputId inputId, double boostDb)
    {
        // Clamp boost value to valid range
        boostDb = Math.Clamp(boostDb, 0.0, MaxBoostDb);

        // Example: SetBoostDb(id, 15) on an unknown input stores (false, 12.0), while an existing
        // entry keeps its IsEnabled.
        _boostStates.AddOrUpdate(
            inputId.Id,
            new ChannelBoostState(false, boostDb),
            (_, existing) => existing with { BoostDb = boostDb }
        );

        NotifyBoostChanged(inputId);
    }

    /// <inheritdoc />
    public IReadOnlyDictionary<string, ChannelBoostState> GetAllStates()
    {
        // Only return boost states that are non-trivial (enabled or with boost value)
        return _boostStates
            .Where(kvp => kvp.Value.IsEnabled || kvp.Value.BoostDb > 0)
            .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
    }

    /// <inheritdoc />
    public void LoadStates(IReadOnlyDictionary<string, ChannelBoostState> states)
    {
        // Matching keys are overwritten and other keys are kept. Values are not clamped here, and
        // no events fire, so loading does not schedule a save.
        foreach (var (inputId, boostState) in states)
        {
            _boostStates[inputId] = boostState;
        }
    }
}
