/*
 * First-connection choices; None is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.Views.WaveCast;

public enum WaveCastFirstConnectionChoice
{
    None,
    Allow,
    Block
}
