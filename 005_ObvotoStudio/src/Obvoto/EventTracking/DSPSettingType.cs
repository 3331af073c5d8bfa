/*
 * Names DSP setting kinds; Invalid is -1, so Compressor is 0.
 */
namespace Obvoto.EventTracking
{
  public enum DSPSettingType
  {
    Invalid=-1,
    Compressor,
    Expander,
    EQBand,
    LowCutFilter,
    VoiceTune,
    ClipGuard,
    PantomPower,
    LowImpedance,
    HighPower
  }
}
