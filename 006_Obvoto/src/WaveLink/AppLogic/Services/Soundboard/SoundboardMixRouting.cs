/*
 * Pairs a mix's id and name with a flag saying whether it is routed.
 */
namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

public record SoundboardMixRouting(string MixId, string MixName, bool IsRouted);
