namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// The user's answer to a <see cref="WaveCastRoutingConflict"/>: one entry per
/// conflicted edge, carrying the choice made for it.
/// </summary>
public sealed record WaveCastRoutingResolution
{
    /// <summary>See <see cref="WaveCastRoutingConflict.SourceComputerName"/>.</summary>
    public required string SourceComputerName { get; init; }

    /// <inheritdoc cref="WaveCastRoutingLedgerEntry.SourceMixId"/>
    public required string SourceMixId { get; init; }

    /// <summary>
    /// Display only, copied from the conflict.
    /// </summary>
    public required string SourceMixName { get; init; }

    /// <summary>See <see cref="WaveCastRoutingConflict.DestinationComputerName"/>.</summary>
    public required string DestinationComputerName { get; init; }

    /// <summary><c>true</c> to keep the edge, <c>false</c> to remove it.</summary>
    public required bool Keep { get; init; }

    /// <inheritdoc cref="WaveCastRoutingConflict.DestinationChannelId"/>
    public string DestinationChannelId { get; init; }

    /// <summary>
    /// Display only, copied from the conflict.
    /// </summary>
    public string DestinationChannelName { get; init; }

    /// <summary>
    /// When the user answered.
    /// </summary>
    public required DateTimeOffset ResolvedAtUtc { get; init; }
}
