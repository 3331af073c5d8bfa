/*
 * HDMI color range: Bypass, Expand or Shrink, with Invalid at -1.
 */
namespace Obvoto.EventTracking;

public enum HDMIColorRange
{
    Invalid = -1,
    Bypass = 0,
    Expand = 1,
    Shrink = 2
}
