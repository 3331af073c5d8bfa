/*
 * Two channel kinds; Hardware is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.MixingTable;

public enum InputChannelType
{
    Hardware,
    Software
}
