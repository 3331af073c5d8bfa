/*
 * Immutable pair of a computer name and channel id, compared by value.
 */
namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;

public sealed record WaveCastDestination(string ComputerName, string ChannelId);
