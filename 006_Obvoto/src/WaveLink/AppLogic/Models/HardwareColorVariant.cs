/*
 * Hardware color: Unknown (0, the default), Black or White.
 */
namespace Obvoto.WaveLink.AppLogic.Models;

public enum HardwareColorVariant
{
    Unknown,
    Black,
    White
}
