/*
 * Pairs a total input count with a present count, and derives their difference and whether they
 * match.
 */
namespace Obvoto.WaveLink.ViewModels.MixingTable;

public record struct InputPresence(int InputCount, int PresentInputCount)
{
    public bool AllInputsPresent => InputCount == PresentInputCount;
    
    public int UnavailableInputCount => InputCount - PresentInputCount;
}
