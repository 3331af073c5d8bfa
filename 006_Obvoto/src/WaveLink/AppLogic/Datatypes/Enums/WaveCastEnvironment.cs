/*
 * Environment with no member at 0, so a default value matches neither name.
 */
namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

public enum WaveCastEnvironment
{
    Development = 1,
    Production = 2
}
