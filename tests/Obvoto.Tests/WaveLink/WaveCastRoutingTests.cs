using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;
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
}
