namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// One computer's complete view of the channel routing edges it currently knows
/// about.
/// </summary>
/// <remarks>
/// <para>
/// Only an explicit <c>IsRouted = false</c> in <see cref="Entries"/> expresses
/// unrouted.
/// </para>
/// </remarks>
public sealed record WaveCastRoutingInventory
{
    /// <summary>
    /// The computer that published this view.
    /// </summary>
    public required string ComputerName { get; init; }

    /// <summary>
    /// An edge absent from this list is not read as unrouted; only an entry with IsRouted false
    /// states that.
    /// </summary>
    public required List<WaveCastRoutingLedgerEntry> Entries { get; init; }

    /// <summary>
    /// Left at zero when not set.
    /// </summary>
    public long Epoch { get; init; }
}
