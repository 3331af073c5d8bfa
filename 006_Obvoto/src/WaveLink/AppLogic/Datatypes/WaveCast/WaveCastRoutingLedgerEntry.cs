namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// One state of a single channel routing edge: from a source computer's mix
/// into a destination computer's channel.
/// </summary>
/// <remarks>
/// <para>
/// <see cref="SourceMixName"/> and <see cref="DestinationChannelName"/> are
/// display only.
/// </para>
/// <para>
/// <c>IsRouted</c> <c>true</c> is the Keep state, <c>false</c> the tombstone.
/// </para>
/// <para>
/// For a fresh instance, <see cref="SourceMixName"/> defaults to
/// <see cref="string.Empty"/>.
/// </para>
/// </remarks>
public sealed record WaveCastRoutingLedgerEntry
{
    /// <summary>
    /// Only the mix name gets a default here; the channel id and channel name are not set by this
    /// constructor.
    /// </summary>
    public WaveCastRoutingLedgerEntry()
    {
        this.SourceMixName = string.Empty;
    }

    /// <summary>
    /// Together with the mix id, destination computer and channel id, this identifies the edge.
    /// </summary>
    public required string SourceComputerName { get; init; }

    public required string SourceMixId { get; init; }

    /// <summary>
    /// Empty unless set, since it is display only and not required.
    /// </summary>
    public string SourceMixName { get; init; }

    public required string DestinationComputerName { get; init; }

    public string DestinationChannelId { get; init; }

    public string DestinationChannelName { get; init; }

    /// <summary>
    /// True is the Keep state; false is a tombstone, which records that the edge was removed rather
    /// than dropping it.
    /// </summary>
    public required bool IsRouted { get; init; }

    /// <summary>
    /// When this state of the edge last changed.
    /// </summary>
    public required DateTimeOffset ChangedAtUtc { get; init; }
}
