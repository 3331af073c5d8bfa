using Microsoft.Extensions.Time.Testing;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// W19: the Wave Cast routing of both computers forms one graph; a routing or binding that would send
// a mix back into itself across the computers is found before it is made.
public class WaveCastRoutingTests
{
	// Studio: mic channel in the stream mix, and the desk's monitor mix received on channel "desk".
	// Desk: the studio's stream mix received on channel "studio", routed into the desk's monitor mix.
	private static readonly WaveCastRoutingGraph Graph = WaveCastRoutingGraph.FromViews(
	[
		new WaveCastRoutingView("Studio", [new WaveCastRoutingCell("mic", "stream")], [new WaveCastInboundBinding("desk", new WaveCastStreamKey("Desk", "monitor"))]),
		new WaveCastRoutingView("Desk", [new WaveCastRoutingCell("studio", "monitor")], [new WaveCastInboundBinding("studio", new WaveCastStreamKey("Studio", "stream"))]),
	]);

	[Fact]
	public void CellLoop_ActivatingTheReturnChannelInTheSentMixIsALoopAcrossBothComputers()
	{
		var loop = Graph.FindCellLoop("Studio", "desk", "stream");

		Assert.NotNull(loop);
		Assert.Equal("Studio/Mix/stream -> Desk/Channel/studio -> Desk/Mix/monitor -> Studio/Channel/desk", loop.ToString());
		Assert.Null(Graph.FindCellLoop("Studio", "mic", "stream"));
		Assert.Null(Graph.FindCellLoop("Studio", "desk", "chat"));
	}

	[Fact]
	public void BindingLoop_ReceivingAMixThatAlreadyCarriesTheTargetChannelIsALoop()
	{
		Assert.NotNull(Graph.FindBindingLoop(new WaveCastStreamKey("Desk", "monitor"), "Studio", "mic"));
		Assert.Null(Graph.FindBindingLoop(new WaveCastStreamKey("Desk", "chat"), "Studio", "mic"));
		Assert.True(Graph.HasSameEdges(WaveCastRoutingGraph.FromViews(
		[
			new WaveCastRoutingView("Desk", [new WaveCastRoutingCell("studio", "monitor")], [new WaveCastInboundBinding("studio", new WaveCastStreamKey("Studio", "stream"))]),
			new WaveCastRoutingView("Studio", [new WaveCastRoutingCell("mic", "stream")], [new WaveCastInboundBinding("desk", new WaveCastStreamKey("Desk", "monitor"))]),
		])));
	}

	// The remote mixer's effects panel: a change is sent to the other computer and shown at once; reports that
	// still carry the old value don't undo it until the peer echoes it, or 2.5 s have passed.
	[Fact]
	public void RemoteEffects_AWriteIsHeldUntilThePeerEchoesIt_OrTheHoldRunsOut()
	{
		var clock = new FakeTimeProvider();
		var pushed = new List<(string Key, double Value)>();
		var panel = new RemoteChannelEffectsViewModel((parameter, value) => pushed.Add((parameter.Key, value)), clock);
		RemoteChannelDeviceParameterDto[] Report(double band1, double band2) =>
			[new() { Name = ChannelEffectParameters.LowCut1.Key, Value = band1 }, new() { Name = ChannelEffectParameters.LowCut2.Key, Value = band2 }];
		panel.Apply(WaveDeviceType.WaveXLR, Report(1, 0));

		panel.SelectedLowcutXlrValue = panel.LowcutXlrValues.Single(item => item.Value == LowcutXlrValues.Hz120);
		panel.Apply(WaveDeviceType.WaveXLR, Report(1, 0));

		Assert.Equal([(ChannelEffectParameters.LowCut1.Key, 0d), (ChannelEffectParameters.LowCut2.Key, 1d)], pushed);
		Assert.Equal(LowcutXlrValues.Hz120, panel.SelectedLowcutXlrValue.Value);

		panel.Apply(WaveDeviceType.WaveXLR, Report(0, 1));
		panel.IsLowcutXlrOn = false;
		panel.Apply(WaveDeviceType.WaveXLR, Report(0, 1));
		Assert.False(panel.IsLowcutXlrOn);
		clock.Advance(TimeSpan.FromSeconds(2.5));
		panel.Apply(WaveDeviceType.WaveXLR, Report(0, 1));
		Assert.True(panel.IsLowcutXlrOn);

		// The peer reported no compressor, so nothing is sent for it.
		panel.IsCompressorOn = true;
		Assert.Equal(3, pushed.Count);
	}
}
