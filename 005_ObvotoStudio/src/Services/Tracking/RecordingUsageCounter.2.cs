using System.Text.Json.Serialization;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Tracking;
using Obvoto.Studio.Configuration;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Counts successful and failed recordings over a reporting period.
/// The totals are sent as one aggregate summary event instead of one event per recording.
/// </summary>
internal sealed class RecordingUsageCounter : IRecordingUsageCounter, IUsageSummarySource, IDisposable
{
    /// <summary>
    /// Totals are persisted through settings, so counts survive restarts until a summary is taken.
    /// </summary>
    private readonly PersistentUsageTotals<RecordingTotals> _totals;

    /// <summary>
    /// The time provider supplies the period length given to the summary factory.
    /// </summary>
    public RecordingUsageCounter(ISettingsService settings, TimeProvider timeProvider)
        => _totals = new(
            settings,
            Settings.RecordingUsageTotals,
            RecordingTotals.Empty,
            timeProvider);

    /// <summary>
    /// Adds one successful recording, extending <see cref="RecordingTotals.RecordedDurationSec"/>
    /// by the recorded duration of the video.
    /// </summary>
    public void CountSuccessfulRecording(TimeSpan duration)
        => _totals.Update(
            totals => totals with
            {
                Successful = totals.Successful + 1,
                RecordedDurationSec = totals.RecordedDurationSec + (long)duration.TotalSeconds
            });

    /// <summary>Adds one failed recording.</summary>
    public void CountFailedRecording()
        => _totals.Update(totals => totals with { Failed = totals.Failed + 1 });

    /// <summary>
    /// Sends the usage summary for the reporting period and resets <see cref="RecordingTotals"/>.
    /// </summary>
    public void SendSummary(IEventTrackerService eventTracker)
    {
        // Take and reset happen together, so counts added while the event is built go into the
        // next period; null means nothing is sent for this period.
        using var summary = _totals.TryTakeAndReset(CreateSummary);

        // Nothing is tracked for an empty period, which keeps summaries from being sent with
        // all-zero counts.
        if (summary is not null)
        {
            eventTracker.TrackEvent(summary);
        }
    }

    public void Dispose() => _totals.Dispose();

    /// <summary>
    /// Durations are truncated to whole seconds; a period of 90.9 seconds is reported as 90.
    /// </summary>
    private static TrackingData CreateSummary(RecordingTotals totals, TimeSpan period)
    {
        using var data = new RecordingSummaryData
        {
            mRecordingsSuccessful = totals.Successful,
            mRecordingsFailed = totals.Failed,
            mRecordedDurationSec = totals.RecordedDurationSec,
            mPeriodSec = (long)period.TotalSeconds
        };
        return EventDataFactory.RecordingSummary(data);
    }
}
