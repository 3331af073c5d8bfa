/*
 * Two info button sizes; Medium is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.Views.Resources;

public enum InfoButtonSize
{
    Medium,
    Large
}
