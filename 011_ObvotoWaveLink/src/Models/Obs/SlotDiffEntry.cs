/*
 * One row of a comparison between live and saved slot results. It keeps both sides, the chosen
 * action (Skip unless set), the skip reason, how the match was found and the resolved device.
 */
namespace Obvoto.WaveLink.Models.Obs;

using Obvoto.WaveLink.Services.Obs.Dto;

#pragma warning disable CA1508
internal sealed record SlotDiffEntry
{
    public string Key { get; init; } = string.Empty;
    public string Label { get; init; } = string.Empty;
    public ObsSlotResult? Live { get; init; }
    public ObsSlotResult? Saved { get; init; }
    public DiffAction Action { get; init; } = DiffAction.Skip;
    public DiffSkipReason? SkipReason { get; init; }
    public MatchMethod? MatchedVia { get; init; }
    public string? ResolvedDeviceId { get; init; }
}
#pragma warning restore CA1508
