/*
 * Immutable analytics payload records: a generic event type with a count that defaults to 1, a
 * marketplace download, and an output mix adjustment.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Services.EventTracker;

namespace Obvoto.WaveLink.DataTypes.Analytics;

internal record AnalyticsEvent(AnalyticsEventType EventType, int Count = 1);

internal record MarketplaceDownloadEvent(MarketplaceDownloadInfo DownloadInfo);

internal record OutputMixAdjustmentEvent(AudioMixId AudioMixId);
