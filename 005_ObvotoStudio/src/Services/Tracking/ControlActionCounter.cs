using System.Text.Json.Serialization;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Tracking;
using Obvoto.Studio.Configuration;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Accumulates control actions into persisted totals. Every entry is keyed only on the source,
/// device class, action kind and action identifier. <see cref="SendSummary"/> emits the
/// accumulated totals as one summary message. Thread-safe: callers may record on any thread.
/// </summary>
internal sealed class ControlActionCounter : IControlActionCounter, IUsageSummarySource, IDisposable
{
    /// <summary>
    /// Property adjustments on the same source, device class and property that follow each other
    /// within this gap are counted once.
    /// </summary>
    internal static readonly TimeSpan PropertyAdjustmentGap = TimeSpan.FromMilliseconds(500);

    private TimeProvider _timeProvider;
    private readonly PersistentUsageTotals<ControlActionTotals> _totals;
    private readonly Lock _lastPropertySetLock = new();
    private readonly Dictionary<(ControlSource Source, ControlDeviceClass DeviceClass, string Property), long> _lastPropertySets = [];

    public ControlActionCounter(ISettingsService settings, TimeProvider timeProvider)
    {
        _timeProvider = timeProvider;
        _totals = new(settings, Settings.ControlActionUsageTotals, ControlActionTotals.Empty, _timeProvider);
    }

    /// <summary>
    /// Counts one action. Silently ignores a device class the tracker cannot map, a missing action
    /// identifier, or a property adjustment that continues a just-counted sequence on the same property.
    /// </summary>
    public void Count(ControlSource source, string deviceClass, ControlActionKind kind, string actionId)
    {
        // Unknown device classes and empty action ids are dropped before anything is counted, so
        // they never create a bucket.
        if (ToTrackingDeviceClass(deviceClass) is not { } trackingDeviceClass || string.IsNullOrEmpty(actionId))
        {
            return;
        }

        // Only the first adjustment in a burst is counted. For example, steps at 0, 300 and 700 ms
        // count once, because each gap is under 500 ms. A step at 1300 ms would count again.
        if (kind == ControlActionKind.Property && !StartsAdjustment(source, trackingDeviceClass, actionId))
        {
            return;
        }

        _totals.Update(totals => totals.AddOne(source, trackingDeviceClass, kind, actionId));
    }

    public void SendSummary(IEventTrackerService eventTracker)
    {
        using TrackingData? eventData = _totals.TryTakeAndReset(CreateSummary);
        if (eventData is not null)
        {
            eventTracker.TrackEvent(eventData);
        }
    }

    public void Dispose()
    {
        _totals.Dispose();
    }

    /// <summary>
    /// The timestamp is taken before the lock and is always stored, so every adjustment extends the
    /// current burst. The entry for each key is never removed.
    /// </summary>
    private bool StartsAdjustment(ControlSource source, ControlDeviceClass deviceClass, string property)
    {
        long now = _timeProvider.GetTimestamp();
        using Lock.Scope scope = _lastPropertySetLock.EnterScope();
        var key = (source, deviceClass, property);
        bool isStart = !_lastPropertySets.TryGetValue(key, out long last)
            || _timeProvider.GetElapsedTime(last, now) >= PropertyAdjustmentGap;
        _lastPropertySets[key] = now;
        return isStart;
    }

    private static TrackingData CreateSummary(ControlActionTotals totals, TimeSpan period)
    {
        // The period is truncated to whole seconds.
        using var summary = new ControlActionsSummaryData { mPeriodSec = (long)period.TotalSeconds };
        foreach (ControlActionCount count in totals.Counts)
        {
            summary.AddCount(count.Source, count.DeviceClass, count.Kind, count.Action, count.Count);
        }

        return EventDataFactory.ControlActionsSummary(summary);
    }

    internal static ControlDeviceClass? ToTrackingDeviceClass(string deviceClass) => deviceClass switch
    {
        "prompter" => ControlDeviceClass.Prompter,
        "capture" => ControlDeviceClass.Capture,
        "camera" => ControlDeviceClass.Camera,
        _ => null
    };
}

/// <summary>The running totals, persisted so a not-yet-sent window survives a restart.</summary>
internal sealed record ControlActionTotals : IUsageTotals
{
    public static ControlActionTotals Empty { get; } = new();

    [JsonPropertyName("counts")]
    public IReadOnlyList<ControlActionCount> Counts { get => field ?? []; init; }

    [JsonIgnore]
    public bool IsEmpty => Counts.Count == 0;

    public ControlActionTotals AddOne(ControlSource source, ControlDeviceClass deviceClass, ControlActionKind kind, string action)
    {
        // Works on a copy, so the record stays immutable and a persisted or shared instance is
        // never changed in place.
        List<ControlActionCount> counts = [.. Counts];
        // This is a linear search over the buckets; a key is unique across all four fields, so at
        // most one bucket matches.
        int index = counts.FindIndex(count => count.Source == source && count.DeviceClass == deviceClass
            && count.Kind == kind && count.Action == action);

        if (index >= 0)
        {
            counts[index] = counts[index] with { Count = counts[index].Count + 1 };
        }
        else
        {
            counts.Add(new ControlActionCount(source, deviceClass, kind, action, 1));
        }

        return new ControlActionTotals { Counts = counts };
    }
}

/// <summary>One bucket: how many times this source/device/kind/action occurred in the window.</summary>
internal sealed record ControlActionCount(
    [property: JsonPropertyName("source"), JsonConverter(typeof(JsonStringEnumConverter<ControlSource>))]
    ControlSource Source,
    [property: JsonPropertyName("deviceClass"), JsonConverter(typeof(JsonStringEnumConverter<ControlDeviceClass>))]
    ControlDeviceClass DeviceClass,
    [property: JsonPropertyName("kind"), JsonConverter(typeof(JsonStringEnumConverter<ControlActionKind>))]
    ControlActionKind Kind,
    [property: JsonPropertyName("action")]
    string Action,
    [property: JsonPropertyName("count")]
    int Count);
