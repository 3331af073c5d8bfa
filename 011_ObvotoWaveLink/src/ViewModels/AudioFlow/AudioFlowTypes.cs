/*
 * Enums for an audio flow view: four ordered columns from input to output, the kinds of input
 * source, the issues found, and node states.
 */
namespace Obvoto.WaveLink.ViewModels.AudioFlow
{
    public enum AudioFlowColumnType
    {
        Input = 0,
        Channel = 1,
        Mix = 2,
        Output = 3,
    }

    /// <summary>
    /// Each connection joins two neighbouring columns, in the same order as AudioFlowColumnType.
    /// </summary>
    public enum AudioFlowConnectionType
    {
        InputToChannel = 0,
        ChannelToMix = 1,
        MixToOutput = 2,
    }

    public enum AudioFlowInputType
    {
        Hardware = 0,
        Software = 1,
        NoInput = 2,
        Soundboard = 3,
    }

    public enum AudioFlowIssueType
    {
        MutedChannel = 0,
        MutedInMix = 1,
        MutedMix = 2,
        MutedOutput = 3,
        UnroutedChannel = 4,
    }

    public enum AudioFlowNodeStatus
    {
        Active = 0,
        Muted = 1,
        Empty = 2,
        NotPresent = 3,
    }
}
