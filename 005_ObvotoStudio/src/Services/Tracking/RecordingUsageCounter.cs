using System;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Tracking;
using Obvoto.Studio.Configuration;

namespace Obvoto.Studio.Services.Tracking;

/// <summary>
/// Accumulates the recording sessions within a measurement period, sending the totals as
/// one event per transmission cycle. The totals are kept in the
/// <see cref="Configuration.Settings.RecordingUsageTotals"/> setting.
/// </summary>
internal sealed class RecordingUsageCounter : IRecordingUsageCounter, IUsageSummarySource, IDisposable
{
    private readonly PersistentUsageTotals<RecordingTotals> _totals;

    /// <summary>
    /// Initializes a new instance of the <see cref="RecordingUsageCounter"/> class, restoring
    /// any totals left in the setting from a previous session.
    /// </summary>
    /// <param name="settings">The settings service the totals are kept in.</param>
    /// <param name="timeProvider">Time source informing the sent period length.</param>
    public RecordingUsageCounter(ISettingsService settings, TimeProvider timeProvider)
    {
        // Empty is used when the setting holds no totals from a previous session.
        _totals = new PersistentUsageTotals<RecordingTotals>(settings, Settings.RecordingUsageTotals,
            RecordingTotals.Empty, timeProvider);
    }

    /// <summary>
    /// Counts one recording session that completed with a file, whose video spans the given
    /// duration.
    /// </summary>
    /// <param name="duration">The duration of the recorded video.</param>
    public void CountSuccessfulRecording(TimeSpan duration)
    {
        // The cast drops the fraction of each recording separately: 90.9 s adds 90, so two 0.6 s
        // recordings add 0.
        _totals.Update(totals => totals with
        {
            Successful = totals.Successful + 1,
            RecordedDurationSec = totals.RecordedDurationSec + (long)duration.TotalSeconds,
        });
    }

    /// <summary>
    /// Counts one recording session that stopped on an error.
    /// </summary>
    public void CountFailedRecording()
    {
        // Failed sessions add nothing to the recorded duration.
        _totals.Update(totals => totals with { Failed = totals.Failed + 1 });
    }

    /// <summary>
    /// Sends the totals of the elapsed measurement period as one event, and starts a new
    /// period with empty totals, if any counter is nonzero. No event is sent for a period
    /// without counted sessions.
    /// </summary>
    /// <param name="eventTracker">The event tracker the summary event is sent to.</param>
    public void SendSummary(IEventTrackerService eventTracker)
    {
        // Null means no summary was produced and nothing is sent. The data is disposed after the
        // event is tracked.
        using var data = _totals.TryTakeAndReset(CreateSummary);
        if (data != null)
        {
            eventTracker.TrackEvent(data);
        }
    }

    public void Dispose()
    {
        _totals.Dispose();
    }

    /// <summary>
    /// Creates the <see cref="RecordingSummaryData"/> reporting the given totals.
    /// </summary>
    /// <param name="totals">The totals to report.</param>
    /// <param name="period">The measurement period the summary covers.</param>
    /// <returns>The tracking data reporting the totals.</returns>
    private static TrackingData CreateSummary(RecordingTotals totals, TimeSpan period)
    {
        // Disposed on return, after the factory has built the returned data. The period is
        // truncated too: 3600.8 s reports 3600.
        using var data = new RecordingSummaryData
        {
            mRecordingsSuccessful = totals.Successful,
            mRecordingsFailed = totals.Failed,
            mRecordedDurationSec = totals.RecordedDurationSec,
            mPeriodSec = (long)period.TotalSeconds,
        };

        return EventDataFactory.RecordingSummary(data);
    }
}
