namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Two computers hold opposite states for the same routing edge.
/// </summary>
/// <remarks>
/// <para>
/// "Routed side" and "tombstone side" name the two
/// <see cref="WaveCastRoutingLedgerEntry.IsRouted"/> values: the computer
/// reporting the configuration exists and the one reporting it does not. They
/// are not computers. Either side can be any of this install's computers.
/// </para>
/// </remarks>
public sealed record WaveCastRoutingConflict
{
    /// <summary>
    /// The source computer of the conflicted edge, the same for both sides.
    /// </summary>
    public required string SourceComputerName { get; init; }

    /// <inheritdoc cref="WaveCastRoutingLedgerEntry.SourceMixId"/>
    public required string SourceMixId { get; init; }

    /// <summary>
    /// Display only, like the ledger entry's mix name.
    /// </summary>
    public required string SourceMixName { get; init; }

    /// <summary>
    /// The destination computer of the conflicted edge, the same for both sides.
    /// </summary>
    public required string DestinationComputerName { get; init; }

    /// <inheritdoc cref="WaveCastRoutingLedgerEntry.DestinationChannelId"/>
    public string DestinationChannelId { get; init; }

    /// <summary>
    /// Display only, like the ledger entry's channel name.
    /// </summary>
    public string DestinationChannelName { get; init; }

    /// <summary>
    /// The routing state reported by the routed side.
    /// </summary>
    public required bool RoutedSideIsRouted { get; init; }

    /// <summary>
    /// Compared against the tombstone side's time in NewestFavorsKeeping.
    /// </summary>
    public required DateTimeOffset RoutedSideChangedAtUtc { get; init; }

    /// <summary>
    /// The computer that reported the routed side.
    /// </summary>
    public required string RoutedSideComputerName { get; init; }

    /// <summary>
    /// The routing state reported by the tombstone side.
    /// </summary>
    public required bool TombstoneSideIsRouted { get; init; }

    /// <summary>
    /// When the times are equal, NewestFavorsKeeping still favours the routed side, because its
    /// comparison is greater-than-or-equal.
    /// </summary>
    public required DateTimeOffset TombstoneSideChangedAtUtc { get; init; }

    /// <summary>
    /// The computer that reported the tombstone side.
    /// </summary>
    public required string TombstoneSideComputerName { get; init; }

    /// <summary>
    /// <c>true</c> when the routed side is also the newest side, so the answer is
    /// the same rule either way. <c>false</c> flags the conflict for the user to
    /// be shown rather than guessed at (<see cref="WaveCastRoutingResolution"/>).
    /// </summary>
    public bool NewestFavorsKeeping => RoutedSideChangedAtUtc >= TombstoneSideChangedAtUtc;
}
