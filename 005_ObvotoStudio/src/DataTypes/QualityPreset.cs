/*
 * Lists four recording quality levels, declared from Low up to Maximum.
 */
namespace Obvoto.Studio.DataTypes;

public enum QualityPreset
{
    Low,
    Standard,
    High,
    Maximum
}
