/*
 * Two immutable records, each pairing a string identifier with a display name.
 */
namespace Obvoto.WaveLink.AppLogic.Services.Soundboard
{
    public record SoundboardOutputTarget(string Id, string Name);
    public record SoundboardMixOption(string Id, string Name);
}
