using System.Collections.Concurrent;
using System.Text.Json;

using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;

/// <summary>
/// Persisted, durable authority over WHICH Wave Cast routings the user has chosen. This is the ONLY
/// source the reconciler consults for intent — it never reads "was a One-Way Mix routed last boot?"
/// back from the runtime, because at boot that read returns the no-defaults empty set and would treat
/// every link as never-intended (then delete it from the chosen room).
///
/// <para>Thread-safe (one lock). Every mutation is persisted immediately and bumps <see cref="Version"/>;
/// the reconciler watches that version to re-evaluate only when the ledger actually changes (so it never
/// reconciles its own remove/add churn).</para>
///
/// <para><b>Gate interaction.</b> While <see cref="IWaveCastRoutingGate.IsSuspended"/>, writes go into a
/// STAGED list instead of the live map (and don't bump <see cref="Version"/>) — see the class-level doc on
/// <see cref="IWaveCastRoutingGate"/> for the full invariant. On <see cref="IWaveCastRoutingGate.Resumed"/>:
/// a Completed resume flushes staged writes over the live map (each entry merged by its own
/// <see cref="WaveCastRoutingLedgerEntry.ChangedAtUtc"/> — a genuinely newer staged write wins, a genuinely
/// older one doesn't clobber a fresh committed value that landed while suspended); an Aborted resume
/// discards them outright and keeps the pre-suspension committed map. Lock ordering is always
/// ledger-lock → gate-lock, never the reverse (we only <i>read</i> <see cref="IWaveCastRoutingGate.IsSuspended"/>
/// from inside our own lock) — so no deadlock with the gate's own lock.</para>
/// </summary>
internal sealed class WaveCastRoutingLedger : IWaveCastRoutingLedger, IDisposable
{
    private readonly ISettingsService _settingsService;
    private readonly TimeProvider _timeProvider;
    private readonly IWaveCastRoutingGate _gate;
    private readonly Microsoft.Extensions.Logging.ILogger<WaveCastRoutingLedger> _logger;
    private readonly Lock _lock = new();
    private readonly Dictionary<string, WaveCastRoutingLedgerEntry> _entries;
    private readonly List<WaveCastRoutingLedgerEntry> _staged = [];
    private long _version;
    private bool _disposed;

    public WaveCastRoutingLedger(ISettingsService settingsService, TimeProvider timeProvider, IWaveCastRoutingGate gate, Microsoft.Extensions.Logging.ILogger<WaveCastRoutingLedger> logger)
    {
        _settingsService = settingsService;
        _timeProvider = timeProvider;
        _gate = gate;
        _logger = logger;
        // The map is loaded before subscribing, so a resume can never flush into an unloaded map.
        _entries = Load();
        _gate.Resumed += OnGateResumed;
    }

    public long Version
    {
        get
        {
            // The lock keeps this 64-bit read consistent with the writers' increments.
            using var _ = _lock.EnterScope();

            return _version;
        }
    }

    private static string BuildKey(string sourceComputerName, string sourceMixId) => new WaveCastStreamKey(sourceComputerName, sourceMixId).ToString();

    public void MarkRouted(string sourceComputerName, string sourceMixId, string sourceMixName, string destinationComputerName,
        string? destinationChannelId, string? destinationChannelName = null)
    {
        using var _ = _lock.EnterScope();

        WriteCore(new WaveCastRoutingLedgerEntry
        {
            SourceComputerName = sourceComputerName, SourceMixId = sourceMixId, SourceMixName = sourceMixName,
            DestinationComputerName = destinationComputerName, DestinationChannelId = destinationChannelId,
            DestinationChannelName = destinationChannelName, IsRouted = true, ChangedAtUtc = _timeProvider.GetUtcNow()
        });
    }

    public void MarkRemoved(string sourceComputerName, string sourceMixId, string destinationComputerName)
    {
        using var _ = _lock.EnterScope();
        // The lookup reads only the live map, not staged writes. A removal keeps the prior mix
        // name and channel so the entry stays labelled. Without a prior entry, the name is empty
        // and the channel fields are null.
        _entries.TryGetValue(BuildKey(sourceComputerName, sourceMixId), out var prior);

        WriteCore(new WaveCastRoutingLedgerEntry
        {
            SourceComputerName = sourceComputerName, SourceMixId = sourceMixId, SourceMixName = prior?.SourceMixName ?? string.Empty,
            DestinationComputerName = destinationComputerName, DestinationChannelId = prior?.DestinationChannelId, DestinationChannelName = prior?.DestinationChannelName,
            IsRouted = false, ChangedAtUtc = _timeProvider.GetUtcNow()
        });
    }

    public void CommitResolution(WaveCastRoutingLedgerEntry entry)
    {
        using var _ = _lock.EnterScope();
        // This path never checks the gate, so a resolution is committed to the live map even while
        // suspended. The entry is stored as given, with no timestamp set here.
        _entries[BuildKey(entry.SourceComputerName, entry.SourceMixId)] = entry;
        _version++;
        Save();
    }

    private void WriteCore(WaveCastRoutingLedgerEntry entry)
    {
        // Staged writes are neither persisted nor counted in Version until a Completed resume
        // flushes them.
        if (_gate.IsSuspended)
        {
            _logger.LogInformation("Wave Cast routing gate suspended — staging ledger write for {Source}/{Mix} (IsRouted={IsRouted})",
                entry.SourceComputerName, entry.SourceMixId, entry.IsRouted); _staged.Add(entry);
            return;
        }

        _entries[BuildKey(entry.SourceComputerName, entry.SourceMixId)] = entry; _version++; Save();
    }

    private void OnGateResumed(object? sender, WaveCastRoutingGateOutcome outcome) 
    {
        using var _ = _lock.EnterScope();

        // With nothing staged, a resume of either outcome changes nothing: no Version bump and no
        // save.
        if (_staged.Count == 0)
        {
            return;
        }

        if (outcome == WaveCastRoutingGateOutcome.Aborted)
        {
            _logger.LogInformation("Wave Cast routing negotiation aborted — discarding {Count} staged ledger write(s) rather than persisting disputed state", _staged.Count);
            _staged.Clear();
            return;
        }

        _logger.LogInformation("Flushing {Count} staged Wave Cast ledger write(s) after gate resume", _staged.Count);
        foreach (var entry in _staged)
        {
            var key = BuildKey(entry.SourceComputerName, entry.SourceMixId);

            // Merge rule: a staged entry replaces the committed one only when it is strictly
            // newer. On equal timestamps the committed value is kept. If the key is absent, the
            // staged entry is always taken. Staged entries are applied in order, so a later staged
            // write for the same key must also be newer than the one applied just before it.
            if (!_entries.TryGetValue(key, out var committed) || committed.ChangedAtUtc < entry.ChangedAtUtc)
            {
                _entries[key] = entry;
            }
        }

        // One Version bump and one save cover the whole flush, even if no staged entry replaced
        // anything.
        _staged.Clear(); _version++; Save();
    }

    public WaveCastRoutingLedgerEntry? TryGet(string sourceComputerName, string sourceMixId)
    {
        using var _ = _lock.EnterScope();
        return _entries.GetValueOrDefault(BuildKey(sourceComputerName, sourceMixId));
    }

    public IReadOnlyList<WaveCastRoutingLedgerEntry> GetAll()
    {
        using var _ = _lock.EnterScope(); return [.. _entries.Values];
    }

    public void RemapLocalIds(IReadOnlyDictionary<string, string> idRemap, string localComputerName)
    {
        // An empty remap returns before taking the lock, with no Version bump or save.
        if (idRemap.Count == 0)
        {
            return;
        }

        using var _ = _lock.EnterScope();

        // Keys are derived from the source mix id, so remapping can change keys. Building a fresh
        // map avoids mutating _entries while enumerating it.
        var rebuilt = new Dictionary<string, WaveCastRoutingLedgerEntry>(_entries.Count);
        foreach (var entry in _entries.Values)
        {
            var updated = entry;

            // Source ids are remapped only on entries whose source is this computer. The
            // destination channel is remapped only when the destination is this computer and a
            // channel id is present.
            if (entry.SourceComputerName == localComputerName && idRemap.TryGetValue(entry.SourceMixId, out var newSourceId))
            {
                updated = updated with { SourceMixId = newSourceId };
            }

            if (entry.DestinationComputerName == localComputerName && entry.DestinationChannelId is { } destId && idRemap.TryGetValue(destId, out var newDestId))
            {
                updated = updated with { DestinationChannelId = newDestId };
            }

            rebuilt[BuildKey(updated.SourceComputerName, updated.SourceMixId)] = updated;
        }

        _entries.Clear();
        foreach (var (key, value) in rebuilt)
        {
            _entries[key] = value;
        }

        _version++; Save();
    }

    public void SeedRoutedIfMissing(string sourceComputerName, string sourceMixId, string sourceMixName,
        string destinationComputerName, string? destinationChannelId, string? destinationChannelName)
    {
        using var _ = _lock.EnterScope();
        // An existing entry, routed or removed, always blocks seeding. This write also skips the
        // gate check, so it lands in the live map even while suspended.
        var key = BuildKey(sourceComputerName, sourceMixId); if (_entries.ContainsKey(key)) return;
        _entries[key] = new WaveCastRoutingLedgerEntry
        {
            SourceComputerName = sourceComputerName, SourceMixId = sourceMixId, SourceMixName = sourceMixName,
            DestinationComputerName = destinationComputerName,
            DestinationChannelId = destinationChannelId, DestinationChannelName = destinationChannelName,
            IsRouted = true, ChangedAtUtc = DateTimeOffset.MinValue
        };
        _version++; Save();
    }

    private void Save()
    {
        try
        {
            // Persistence failures are only logged. The in-memory map and Version keep the change
            // regardless.
            var json = JsonSerializer.Serialize(_entries.Values.ToList());
            _settingsService.Set(AppLogicSettings.WaveCastRoutingLedger, json);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to persist Wave Cast routing ledger");
        }
    }

    private Dictionary<string, WaveCastRoutingLedgerEntry> Load()
    {
        var json = _settingsService.Get<string>(AppLogicSettings.WaveCastRoutingLedger);

        // A missing or empty setting starts an empty ledger.
        if (string.IsNullOrEmpty(json))
        {
            return [];
        }

        try
        {
            return (JsonSerializer.Deserialize<List<WaveCastRoutingLedgerEntry>>(json) ?? [])
                .ToDictionary(e => BuildKey(e.SourceComputerName, e.SourceMixId));
        }
        catch (JsonException ex)
        {
            // Malformed JSON is dropped and the ledger starts empty. The next save overwrites the
            // stored value.
            _logger.LogWarning(ex, "Failed to deserialize persisted Wave Cast routing ledger; resetting."); return [];
        }
    }

    public void Dispose()
    {
        // Repeated Dispose calls unsubscribe only once.
        if (_disposed) return;
        _disposed = true;
        _gate.Resumed -= OnGateResumed;
    }
}
