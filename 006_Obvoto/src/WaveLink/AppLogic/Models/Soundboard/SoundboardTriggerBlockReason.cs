namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>
/// Why a pad did not play when it was triggered.
/// </summary>
public enum SoundboardTriggerBlockReason
{
    NoOutputTarget,
    FileMissing,
}
