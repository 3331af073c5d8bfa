/*
 * The test drives WaveLinkAnalytics through the default WeakReferenceMessenger and one direct
 * method call, then reads its counters and clears them with Reset.
 */
using CommunityToolkit.Mvvm.Messaging;
using NSubstitute;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.EventTracker;
using Obvoto.WaveLink.DataTypes.Analytics;
using Obvoto.WaveLink.Services.Analytics;
using Obvoto.WaveLink.Services.WebSocket;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// Besides the mixer, the daily snapshot reports what the app's messages counted as things happened: marketplace
// visits and downloads (each counted, each item listed once), Stream Deck calls, mixes whose volume was adjusted, and
// main-output switches after the first. (The snapshot itself goes to the native event-tracking library.)
public class AnalyticsTests
{
	[Fact]
	public void Analytics_CountWhatTheAppReports_UntilReset()
	{
		// The link service is only checked for the ResetLinkClickCounts call that Reset makes.
		var links = Substitute.For<IObvotoLinkService>();
		// This Lazy throws if its Value is ever read; none of the counts checked here need the
		// WebSocket service.
		using var analytics = new WaveLinkAnalytics(Substitute.For<IBasicMarketplace>(), Substitute.For<IInstalledApplications>(),
			new Lazy<WebSocketService>(() => throw new InvalidOperationException()), links);
		var stream = AudioMixId.New("stream");
		var preset = new MarketplaceDownloadInfo("Warm Voice", "p-1");

		// The messages go to the process-wide default messenger, where the analytics object
		// receives them.
		WeakReferenceMessenger.Default.Send(new AnalyticsEvent(AnalyticsEventType.MarketplaceVisit));
		WeakReferenceMessenger.Default.Send(new AnalyticsEvent(AnalyticsEventType.MarketplaceVisit));
		// The 3 is the amount added to MethodSetChannelTotal, which is why the total is checked
		// against 3.
		WeakReferenceMessenger.Default.Send(new AnalyticsEvent(AnalyticsEventType.StreamDeckMethodSetChannel, 3));
		WeakReferenceMessenger.Default.Send(new MarketplaceDownloadEvent(preset));
		// `with { }` makes an equal copy of the record, so the two downloads count 2 but the info
		// list holds 1.
		WeakReferenceMessenger.Default.Send(new MarketplaceDownloadEvent(preset with { }));
		WeakReferenceMessenger.Default.Send(new OutputMixAdjustmentEvent(stream));
		// The initial change is not counted; only the second one is, which gives 1.
		analytics.OnMainOutputDeviceChange(Substitute.For<IIOAudioDevice>(), initial: true);
		analytics.OnMainOutputDeviceChange(Substitute.For<IIOAudioDevice>());

		var marketplace = analytics.MarketplaceAnalytics;
		Assert.Equal((2, 2, 1), (marketplace.VisitsInTotal, marketplace.DownloadsInTotal, marketplace.MPDownloadInfos.Count));
		Assert.Equal(3, analytics.StreamDeckAnalytics.MethodSetChannelTotal);
		Assert.True(analytics.OutputMixVolumeAdjustment[stream]);
		Assert.Equal(1, analytics.MainOutputDeviceChanges);

		// Reset zeroes the counters and sets the mix's entry to false without removing it.
		analytics.Reset();
		Assert.Equal((0, 0, 0, 0), (marketplace.VisitsInTotal, analytics.StreamDeckAnalytics.MethodSetChannelTotal, marketplace.MPDownloadInfos.Count, analytics.MainOutputDeviceChanges));
		Assert.False(analytics.OutputMixVolumeAdjustment[stream]);
		links.Received(1).ResetLinkClickCounts();
	}
}
