using System.Diagnostics.CodeAnalysis;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;

/// <summary>
/// The audio flow between the channels and mixes of every computer, keyed by computer name.
/// <para>
/// The graph has two kinds of edge. A channel flows into every mix it is active in, and a mix flows into every channel that takes it as an
/// inbound source. Both directions are here because a loop needs them both, possibly on different computers.
/// </para>
/// </summary>
public sealed class WaveCastRoutingGraph
{
    /// <summary>
    /// Shared instance with no edges. Every search on it returns null unless the start and end
    /// nodes are equal.
    /// </summary>
    public static WaveCastRoutingGraph Empty { get; } = new([]);

    private readonly HashSet<WaveCastRoutingEdge> _edges;
    private readonly Dictionary<WaveCastRoutingNode, WaveCastRoutingNode[]> _successors;

    public IReadOnlySet<WaveCastRoutingEdge> Edges => _edges;

    /// <summary>
    /// Indexes the successors of each node in a fixed order, so searches are deterministic.
    /// </summary>
    private WaveCastRoutingGraph(HashSet<WaveCastRoutingEdge> edges)
    {
        _edges = edges;
        // A node with no outgoing edges gets no entry, and FindPath treats a missing entry as a
        // dead end.
        _successors = edges
            .GroupBy(edge => edge.From)
            .ToDictionary(
                group => group.Key,
                group => group.Select(edge => edge.To).OrderBy(node => node, NodeOrder).ToArray());
    }

    internal static WaveCastRoutingGraph FromViews(IEnumerable<WaveCastRoutingView> views)
    {
        // A set, so the same flow reported twice, or by both the local and peer views, becomes one
        // edge.
        HashSet<WaveCastRoutingEdge> edges = new();
        foreach (WaveCastRoutingView view in views)
        {
            foreach (WaveCastRoutingCell cell in view.ActiveCells)
            {
                edges.Add(new(
                    WaveCastRoutingNode.Channel(view.ComputerName, cell.ChannelId),
                    WaveCastRoutingNode.Mix(view.ComputerName, cell.MixId)));
            }

            foreach (WaveCastInboundBinding binding in view.InboundBindings)
            {
                // The edge starts at the source computer's mix even though the binding belongs to
                // this view's computer. That cross-computer edge is what lets a loop span
                // machines.
                edges.Add(new(
                    WaveCastRoutingNode.Mix(binding.Source.ComputerName, binding.Source.MixId),
                    WaveCastRoutingNode.Channel(view.ComputerName, binding.ChannelId)));
            }
        }

        return new(edges);
    }

    public bool HasSameEdges(WaveCastRoutingGraph other) => _edges.SetEquals(other._edges);

    /// <summary>
    /// The nodes of a shortest hop path from <paramref name="from"/> to <paramref name="to"/> inclusive, or null when no such path exists.
    /// The search is a plain breadth-first one.
    /// </summary>
    public IReadOnlyList<WaveCastRoutingNode>? FindPath(WaveCastRoutingNode from, WaveCastRoutingNode to)
    {
        // Equal nodes give a one-node path without searching. A channel and a mix never compare
        // equal, because Kind is part of node identity.
        if (from == to)
        {
            return [from];
        }

        Dictionary<WaveCastRoutingNode, WaveCastRoutingNode> cameFrom = new();
        Queue<WaveCastRoutingNode> frontier = new();
        frontier.Enqueue(from);
        while (frontier.TryDequeue(out WaveCastRoutingNode node))
        {
            if (!_successors.TryGetValue(node, out WaveCastRoutingNode[]? successors))
            {
                continue;
            }

            foreach (WaveCastRoutingNode successor in successors)
            {
                // Never re-enter the start; every other node keeps the first predecessor that reached it.
                if (successor == from || !cameFrom.TryAdd(successor, node))
                {
                    continue;
                }

                // Checking on discovery, not dequeue, still gives a shortest path, because every
                // node found at one depth is enqueued before any deeper one.
                if (successor == to)
                {
                    return Unwind(cameFrom, from, to);
                }

                frontier.Enqueue(successor);
            }
        }

        return null;
    }

    /// <summary>
    /// The path from a mix back to a channel of the same computer, which marking the channel active in that mix would close into a loop — or null
    /// when the mix never reaches the channel.
    /// </summary>
    public WaveCastLoopPath? FindCellLoop(string computerName, string channelId, string mixId)
    {
        // Searches from the mix to the channel. Adding the channel to the mix adds the edge
        // channel→mix, which closes the path found here. Example: A/Mix/m → B/Channel/c → B/Mix/n
        // → A/Channel/x.
        return ToLoop(FindPath(WaveCastRoutingNode.Mix(computerName, mixId), WaveCastRoutingNode.Channel(computerName, channelId)));
    }

    /// <summary>
    /// The path from the target computer/channel back to <paramref name="source"/>, which binding the source into that channel would close into a loop —
    /// or null when the channel never reaches the source mix.
    /// </summary>
    public WaveCastLoopPath? FindBindingLoop(WaveCastStreamKey source, string targetComputerName, string targetChannelId)
    {
        // Binding adds the edge source mix → target channel, so a path from the target channel to
        // the source mix closes the loop.
        return ToLoop(FindPath(
            WaveCastRoutingNode.Channel(targetComputerName, targetChannelId),
            WaveCastRoutingNode.Mix(source.ComputerName, source.MixId)));
    }

    [return: NotNullIfNotNull(nameof(path))]
    private static WaveCastLoopPath? ToLoop(IReadOnlyList<WaveCastRoutingNode>? path)
    {
        return path == null ? null : new(path);
    }

    /// <summary>
    /// Walks the recorded predecessors from <paramref name="to"/> back to <paramref name="from"/> and returns them in forward order.
    /// </summary>
    private static List<WaveCastRoutingNode> Unwind(
        Dictionary<WaveCastRoutingNode, WaveCastRoutingNode> cameFrom,
        WaveCastRoutingNode from,
        WaveCastRoutingNode to)
    {
        List<WaveCastRoutingNode> path = new() { to };
        // Ends at from because every node reached has a recorded predecessor chain rooted at the
        // start.
        for (WaveCastRoutingNode node = to; node != from; node = cameFrom[node])
        {
            path.Add(cameFrom[node]);
        }

        path.Reverse();
        return path;
    }

    private static readonly Comparer<WaveCastRoutingNode> NodeOrder =
        Comparer<WaveCastRoutingNode>.Create(CompareNodes);

    /// <summary>
    /// Orders by kind, then computer name, then id, all ordinal, so successor order and the
    /// resulting paths do not depend on culture or on hash-set order.
    /// </summary>
    private static int CompareNodes(WaveCastRoutingNode left, WaveCastRoutingNode right)
    {
        int byKind = left.Kind.CompareTo(right.Kind);
        if (byKind != 0)
        {
            return byKind;
        }

        int byComputer = string.CompareOrdinal(left.ComputerName, right.ComputerName);
        return byComputer != 0 ? byComputer : string.CompareOrdinal(left.Id, right.Id);
    }
}

/// <summary>
/// A point in the routing graph: a channel or a mix on one computer. Identity is the computer name, the kind and the id — channel and mix ids are
/// only unique within their own computer, never across computers.
/// </summary>
public readonly record struct WaveCastRoutingNode(string ComputerName, WaveCastRoutingNodeKind Kind, string Id)
{
    public static WaveCastRoutingNode Channel(string computerName, string channelId) => new(computerName, WaveCastRoutingNodeKind.Channel, channelId);

    public static WaveCastRoutingNode Mix(string computerName, string mixId) => new(computerName, WaveCastRoutingNodeKind.Mix, mixId);

    public override string ToString() => $"{ComputerName}/{Kind}/{Id}";
}

/// <summary>
/// A directed flow: channel → mix for a channel being mixed into a mix, mix → channel for a channel drawing its source from one.
/// </summary>
public readonly record struct WaveCastRoutingEdge(WaveCastRoutingNode From, WaveCastRoutingNode To);

/// <summary>
/// The nodes of a found loop path, in the order they are passed.
/// </summary>
public sealed record WaveCastLoopPath(IReadOnlyList<WaveCastRoutingNode> Nodes)
{
    public override string ToString() => string.Join(" -> ", Nodes);
}

internal readonly record struct WaveCastRoutingCell(string ChannelId, string MixId);

internal readonly record struct WaveCastInboundBinding(string ChannelId, WaveCastStreamKey Source);
