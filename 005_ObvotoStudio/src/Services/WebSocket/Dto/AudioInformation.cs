namespace Obvoto.Studio.Services.WebSocket.Dto
{
    /// <summary>
    /// Represents an instantaneous snapshot of audio signal levels.
    /// The left and right channel capture levels are expressed as percentages, normalized to the full configured scale of the corresponding channel.
    /// </summary>
    public sealed record AudioInformation
    {
        /// <summary>
        /// The current signal level of the left channel expressed as a percentage of its full scale.
        /// </summary>
        public required int LevelLeftPercentage { get; set; }

        /// <summary>
        /// The current signal level of the right channel expressed as a percentage of its full scale.
        /// </summary>
        public required int LevelRightPercentage { get; set; }
    }
}
