/*
 * Recording quality runs Low, Medium, High from 0 to 2; Invalid is -1.
 */
namespace Obvoto.EventTracking;

public enum RecordingQuality
{
    Invalid = -1,
    Low = 0,
    Medium = 1,
    High = 2
}
