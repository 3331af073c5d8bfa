/// <summary>
/// Holds only static read-only properties. Each one returns whatever the getter of the same name
/// plus a _get suffix on EWLWApiPINVOKE returns, with no caching, checking or conversion in
/// between. The values fall into a few groups: an int vendor ID, the ushort kPIDEmu, a uint channel
/// count, uint mixer node and mix identifiers, a float min/max pair for input volume, and a long
/// run of strings whose names begin kSessionInfo or kSessionField. The class keeps no state of its
/// own, so the properties can be read in any order. Each read calls through again, so whether
/// repeated reads agree depends wholly on EWLWApiPINVOKE.
/// </summary>
public class EWLWApi {
  /// <summary>
  /// Typed as int, while kPIDEmu is ushort, so code that handles both mixes the two types. A ushort
  /// widens to int implicitly, but going from int to ushort needs an explicit cast, and in an
  /// unchecked context that cast drops the upper bits of any value above 65535.
  /// </summary>
  public static int ObvotoUSBVendorID {
    get {
      return EWLWApiPINVOKE.ObvotoUSBVendorID_get();
    } 
  }

  /// <summary>
  /// Comparing this ushort with an int needs no cast, because C# promotes the ushort to int before
  /// the comparison.
  /// </summary>
  public static ushort kPIDEmu {
    get {
      return EWLWApiPINVOKE.kPIDEmu_get();
    } 
  }

  /// <summary>
  /// A uint, so new float[kNumAudioChannels] compiles directly. A loop written as int i &lt;
  /// kNumAudioChannels also compiles, but C# promotes both operands to long for that comparison.
  /// </summary>
  public static uint kNumAudioChannels {
    get {
      return EWLWApiPINVOKE.kNumAudioChannels_get();
    } 
  }

  /// <summary>
  /// These are properties rather than const fields, so none of the node identifiers from here
  /// through kMixerNodeIdWaveMic4 can appear as a case label in a switch statement. Matching a node
  /// ID against them takes if/else comparisons or a pattern with a when clause. Nothing in this
  /// class checks that the values differ from one another.
  /// </summary>
  public static uint kMixerNodeIdSystem {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdSystem_get();
    } 
  }

  public static uint kMixerNodeIdMusic {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdMusic_get();
    } 
  }

  public static uint kMixerNodeIdBrowser {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdBrowser_get();
    } 
  }

  public static uint kMixerNodeIdChat {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdChat_get();
    } 
  }

  public static uint kMixerNodeIdSFX {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdSFX_get();
    } 
  }

  public static uint kMixerNodeIdGame {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdGame_get();
    } 
  }

  /// <summary>
  /// Aux1 and Aux2 are separate properties with no indexed form. Code that picks an auxiliary node
  /// by number has to map 1 to kMixerNodeIdAux1 and 2 to kMixerNodeIdAux2 itself.
  /// </summary>
  public static uint kMixerNodeIdAux1 {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdAux1_get();
    } 
  }

  public static uint kMixerNodeIdAux2 {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdAux2_get();
    } 
  }

  /// <summary>
  /// Four numbered WaveMic node IDs follow, and an index must be mapped to them by hand; for
  /// example, index 3 maps to kMixerNodeIdWaveMic3. Any index outside 1 to 4 has no matching
  /// property here.
  /// </summary>
  public static uint kMixerNodeIdWaveMic1 {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdWaveMic1_get();
    } 
  }

  public static uint kMixerNodeIdWaveMic2 {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdWaveMic2_get();
    } 
  }

  public static uint kMixerNodeIdWaveMic3 {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdWaveMic3_get();
    } 
  }

  public static uint kMixerNodeIdWaveMic4 {
    get {
      return EWLWApiPINVOKE.kMixerNodeIdWaveMic4_get();
    } 
  }

  /// <summary>
  /// The mix identifiers, kMixerMixPersonal through kMixerMixAux, are uint just like the node IDs.
  /// Because they share a type, the compiler will not catch a mix ID passed where a node ID is
  /// expected, or the reverse.
  /// </summary>
  public static uint kMixerMixPersonal {
    get {
      return EWLWApiPINVOKE.kMixerMixPersonal_get();
    } 
  }

  public static uint kMixerMixChat {
    get {
      return EWLWApiPINVOKE.kMixerMixChat_get();
    } 
  }

  public static uint kMixerMixStream {
    get {
      return EWLWApiPINVOKE.kMixerMixStream_get();
    } 
  }

  public static uint kMixerMixRecord {
    get {
      return EWLWApiPINVOKE.kMixerMixRecord_get();
    } 
  }

  public static uint kMixerMixAux {
    get {
      return EWLWApiPINVOKE.kMixerMixAux_get();
    } 
  }

  /// <summary>
  /// Nothing here clamps a value into this range or checks that the minimum is below the maximum. A
  /// caller can clamp a value v with Math.Clamp(v, kInputVolumeSWMixerMin, kInputVolumeSWMixerMax),
  /// which throws ArgumentException if the minimum it reads is larger than the maximum.
  /// </summary>
  public static float kInputVolumeSWMixerMax {
    get {
      return EWLWApiPINVOKE.kInputVolumeSWMixerMax_get();
    } 
  }

  /// <summary>
  /// The minimum is read separately from the maximum, so the pair comes from two independent calls.
  /// Reading both once into locals before a loop avoids calling through EWLWApiPINVOKE on every
  /// iteration.
  /// </summary>
  public static float kInputVolumeSWMixerMin {
    get {
      return EWLWApiPINVOKE.kInputVolumeSWMixerMin_get();
    } 
  }

  /// <summary>
  /// Every property from here to the end of the class returns a string. C# compares strings by
  /// value with ==, so a name obtained here matches an equal string from elsewhere even when the
  /// two are different instances.
  /// </summary>
  public static string kSessionInfoConfig {
    get {
      return EWLWApiPINVOKE.kSessionInfoConfig_get();
    } 
  }

  public static string kSessionInfoInput {
    get {
      return EWLWApiPINVOKE.kSessionInfoInput_get();
    } 
  }

  public static string kSessionInfoOutput {
    get {
      return EWLWApiPINVOKE.kSessionInfoOutput_get();
    } 
  }

  public static string kSessionInfoRouting {
    get {
      return EWLWApiPINVOKE.kSessionInfoRouting_get();
    } 
  }

  public static string kSessionInfoLevel {
    get {
      return EWLWApiPINVOKE.kSessionInfoLevel_get();
    } 
  }

  public static string kSessionInfoVersion {
    get {
      return EWLWApiPINVOKE.kSessionInfoVersion_get();
    } 
  }

  public static string kSessionInfoLEDs {
    get {
      return EWLWApiPINVOKE.kSessionInfoLEDs_get();
    } 
  }

  public static string kSessionInfoStatus {
    get {
      return EWLWApiPINVOKE.kSessionInfoStatus_get();
    } 
  }

  /// <summary>
  /// This property ends the first run of kSessionInfo names. The only other kSessionInfo property,
  /// kSessionInfoDucking, sits much later among the ducking field names.
  /// </summary>
  public static string kSessionInfoTriggerEvent {
    get {
      return EWLWApiPINVOKE.kSessionInfoTriggerEvent_get();
    } 
  }

  /// <summary>
  /// The kSessionField names start here and run to the end of the class, broken only by
  /// kSessionInfoDucking. Nothing here substitutes a value if EWLWApiPINVOKE gives back null, and
  /// using a null as a Dictionary key throws ArgumentNullException.
  /// </summary>
  public static string kSessionFieldInputGain {
    get {
      return EWLWApiPINVOKE.kSessionFieldInputGain_get();
    } 
  }

  public static string kSessionFieldInputMute {
    get {
      return EWLWApiPINVOKE.kSessionFieldInputMute_get();
    } 
  }

  public static string kSessionFieldInputVolume {
    get {
      return EWLWApiPINVOKE.kSessionFieldInputVolume_get();
    } 
  }

  public static string kSessionFieldInputEnabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldInputEnabled_get();
    } 
  }

  public static string kSessionFieldHeadphoneMute {
    get {
      return EWLWApiPINVOKE.kSessionFieldHeadphoneMute_get();
    } 
  }

  public static string kSessionFieldHeadphoneVolume {
    get {
      return EWLWApiPINVOKE.kSessionFieldHeadphoneVolume_get();
    } 
  }

  public static string kSessionFieldLowcut {
    get {
      return EWLWApiPINVOKE.kSessionFieldLowcut_get();
    } 
  }

  public static string kSessionFieldGainLock {
    get {
      return EWLWApiPINVOKE.kSessionFieldGainLock_get();
    } 
  }

  public static string kSessionFieldClipguard {
    get {
      return EWLWApiPINVOKE.kSessionFieldClipguard_get();
    } 
  }

  public static string kSessionFieldGREnabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldGREnabled_get();
    } 
  }

  public static string kSessionFieldVolumeSelect {
    get {
      return EWLWApiPINVOKE.kSessionFieldVolumeSelect_get();
    } 
  }

  public static string kSessionFieldDirectMonitor {
    get {
      return EWLWApiPINVOKE.kSessionFieldDirectMonitor_get();
    } 
  }

  public static string kSessionFieldP48Enabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldP48Enabled_get();
    } 
  }

  public static string kSessionFieldLowCut1Enabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldLowCut1Enabled_get();
    } 
  }

  public static string kSessionFieldLowCut2Enabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldLowCut2Enabled_get();
    } 
  }

  public static string kSessionFieldLowImpendanceEnabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldLowImpendanceEnabled_get();
    } 
  }

  /// <summary>
  /// Each colour is split into one name per channel, in this order: Mute, Microphone, Mix,
  /// Headphone and GR, for fifteen names in all. Code handling one colour works with its three
  /// names as a set; for example, the mute colour uses kSessionFieldMuteColorRGBRed,
  /// kSessionFieldMuteColorRGBGreen and kSessionFieldMuteColorRGBBlue.
  /// </summary>
  public static string kSessionFieldMuteColorRGBRed {
    get {
      return EWLWApiPINVOKE.kSessionFieldMuteColorRGBRed_get();
    } 
  }

  public static string kSessionFieldMuteColorRGBGreen {
    get {
      return EWLWApiPINVOKE.kSessionFieldMuteColorRGBGreen_get();
    } 
  }

  public static string kSessionFieldMuteColorRGBBlue {
    get {
      return EWLWApiPINVOKE.kSessionFieldMuteColorRGBBlue_get();
    } 
  }

  public static string kSessionFieldMicrophoneColorRGBRed {
    get {
      return EWLWApiPINVOKE.kSessionFieldMicrophoneColorRGBRed_get();
    } 
  }

  public static string kSessionFieldMicrophoneColorRGBGreen {
    get {
      return EWLWApiPINVOKE.kSessionFieldMicrophoneColorRGBGreen_get();
    } 
  }

  public static string kSessionFieldMicrophoneColorRGBBlue {
    get {
      return EWLWApiPINVOKE.kSessionFieldMicrophoneColorRGBBlue_get();
    } 
  }

  public static string kSessionFieldMixColorRGBRed {
    get {
      return EWLWApiPINVOKE.kSessionFieldMixColorRGBRed_get();
    } 
  }

  public static string kSessionFieldMixColorRGBGreen {
    get {
      return EWLWApiPINVOKE.kSessionFieldMixColorRGBGreen_get();
    } 
  }

  public static string kSessionFieldMixColorRGBBlue {
    get {
      return EWLWApiPINVOKE.kSessionFieldMixColorRGBBlue_get();
    } 
  }

  public static string kSessionFieldHeadphoneColorRGBRed {
    get {
      return EWLWApiPINVOKE.kSessionFieldHeadphoneColorRGBRed_get();
    } 
  }

  public static string kSessionFieldHeadphoneColorRGBGreen {
    get {
      return EWLWApiPINVOKE.kSessionFieldHeadphoneColorRGBGreen_get();
    } 
  }

  public static string kSessionFieldHeadphoneColorRGBBlue {
    get {
      return EWLWApiPINVOKE.kSessionFieldHeadphoneColorRGBBlue_get();
    } 
  }

  public static string kSessionFieldGRColorRGBRed {
    get {
      return EWLWApiPINVOKE.kSessionFieldGRColorRGBRed_get();
    } 
  }

  public static string kSessionFieldGRColorRGBGreen {
    get {
      return EWLWApiPINVOKE.kSessionFieldGRColorRGBGreen_get();
    } 
  }

  public static string kSessionFieldGRColorRGBBlue {
    get {
      return EWLWApiPINVOKE.kSessionFieldGRColorRGBBlue_get();
    } 
  }

  /// <summary>
  /// Brightness names appear in two places: BrightnessWhite and BrightnessRed here, and Indicator,
  /// Background and Mute brightness further down. This class does not link the two sets in any way.
  /// </summary>
  public static string kSessionFieldBrightnessWhite {
    get {
      return EWLWApiPINVOKE.kSessionFieldBrightnessWhite_get();
    } 
  }

  public static string kSessionFieldBrightnessRed {
    get {
      return EWLWApiPINVOKE.kSessionFieldBrightnessRed_get();
    } 
  }

  public static string kSessionFieldLedFlip {
    get {
      return EWLWApiPINVOKE.kSessionFieldLedFlip_get();
    } 
  }

  /// <summary>
  /// XLR1, XLR2, HP1, HP2, Line and USB are bare names with no field word after them. The Gain,
  /// Mute, PhantomPower and other names that follow are separate properties, so any pairing of one
  /// of these with a field is left to the caller.
  /// </summary>
  public static string kSessionFieldXLR1 {
    get {
      return EWLWApiPINVOKE.kSessionFieldXLR1_get();
    } 
  }

  public static string kSessionFieldXLR2 {
    get {
      return EWLWApiPINVOKE.kSessionFieldXLR2_get();
    } 
  }

  public static string kSessionFieldHP1 {
    get {
      return EWLWApiPINVOKE.kSessionFieldHP1_get();
    } 
  }

  public static string kSessionFieldHP2 {
    get {
      return EWLWApiPINVOKE.kSessionFieldHP2_get();
    } 
  }

  public static string kSessionFieldLine {
    get {
      return EWLWApiPINVOKE.kSessionFieldLine_get();
    } 
  }

  public static string kSessionFieldUSB {
    get {
      return EWLWApiPINVOKE.kSessionFieldUSB_get();
    } 
  }

  public static string kSessionFieldGain {
    get {
      return EWLWApiPINVOKE.kSessionFieldGain_get();
    } 
  }

  public static string kSessionFieldMute {
    get {
      return EWLWApiPINVOKE.kSessionFieldMute_get();
    } 
  }

  public static string kSessionFieldPhantomPower {
    get {
      return EWLWApiPINVOKE.kSessionFieldPhantomPower_get();
    } 
  }

  public static string kSessionFieldLowCutEnabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldLowCutEnabled_get();
    } 
  }

  public static string kSessionFieldSampleRecorder {
    get {
      return EWLWApiPINVOKE.kSessionFieldSampleRecorder_get();
    } 
  }

  public static string kSessionFieldBetterMaker {
    get {
      return EWLWApiPINVOKE.kSessionFieldBetterMaker_get();
    } 
  }

  public static string kSessionFieldBetterMakerKnob {
    get {
      return EWLWApiPINVOKE.kSessionFieldBetterMakerKnob_get();
    } 
  }

  public static string kSessionFieldVSTEnabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldVSTEnabled_get();
    } 
  }

  public static string kSessionFieldLimiterMode {
    get {
      return EWLWApiPINVOKE.kSessionFieldLimiterMode_get();
    } 
  }

  /// <summary>
  /// The Connected names are spread over two blocks: XLR1, XLR2, LineIn and USBIn here, and
  /// Headphone1, Headphone2 and LineOut a few properties further down.
  /// </summary>
  public static string kSessionFieldXLR1Connected {
    get {
      return EWLWApiPINVOKE.kSessionFieldXLR1Connected_get();
    } 
  }

  public static string kSessionFieldXLR2Connected {
    get {
      return EWLWApiPINVOKE.kSessionFieldXLR2Connected_get();
    } 
  }

  public static string kSessionFieldMicDetectionDisabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldMicDetectionDisabled_get();
    } 
  }

  public static string kSessionFieldLineInConnected {
    get {
      return EWLWApiPINVOKE.kSessionFieldLineInConnected_get();
    } 
  }

  public static string kSessionFieldUSBInConnected {
    get {
      return EWLWApiPINVOKE.kSessionFieldUSBInConnected_get();
    } 
  }

  public static string kSessionFieldVolume {
    get {
      return EWLWApiPINVOKE.kSessionFieldVolume_get();
    } 
  }

  public static string kSessionFieldHiImpedance {
    get {
      return EWLWApiPINVOKE.kSessionFieldHiImpedance_get();
    } 
  }

  public static string kSessionFieldFXSelect {
    get {
      return EWLWApiPINVOKE.kSessionFieldFXSelect_get();
    } 
  }

  public static string kSessionFieldLimiterBypass {
    get {
      return EWLWApiPINVOKE.kSessionFieldLimiterBypass_get();
    } 
  }

  public static string kSessionFieldHeadphone1Connected {
    get {
      return EWLWApiPINVOKE.kSessionFieldHeadphone1Connected_get();
    } 
  }

  public static string kSessionFieldHeadphone2Connected {
    get {
      return EWLWApiPINVOKE.kSessionFieldHeadphone2Connected_get();
    } 
  }

  public static string kSessionFieldLineOutConnected {
    get {
      return EWLWApiPINVOKE.kSessionFieldLineOutConnected_get();
    } 
  }

  /// <summary>
  /// MixerMode, MixerCrossfade, MasterVolume and MasterMute are distinct from the earlier
  /// kSessionFieldVolume and kSessionFieldMute and from the later kSessionFieldMainVolume. These
  /// names differ only in their leading words, so picking the wrong one still compiles.
  /// </summary>
  public static string kSessionFieldMixerMode {
    get {
      return EWLWApiPINVOKE.kSessionFieldMixerMode_get();
    } 
  }

  public static string kSessionFieldMixerCrossfade {
    get {
      return EWLWApiPINVOKE.kSessionFieldMixerCrossfade_get();
    } 
  }

  public static string kSessionFieldMasterVolume {
    get {
      return EWLWApiPINVOKE.kSessionFieldMasterVolume_get();
    } 
  }

  public static string kSessionFieldMasterMute {
    get {
      return EWLWApiPINVOKE.kSessionFieldMasterMute_get();
    } 
  }

  /// <summary>
  /// Together with kSessionFieldVSTEnabled above, this gives three separate names ending in
  /// VSTEnabled. Each has its own getter, and none is built from another.
  /// </summary>
  public static string kSessionFieldLineVSTEnabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldLineVSTEnabled_get();
    } 
  }

  public static string kSessionFieldUSBVSTEnabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldUSBVSTEnabled_get();
    } 
  }

  /// <summary>
  /// MXInputs, HWOutputs, HWOutput and USBOutputs are four separate properties. HWOutputs and
  /// HWOutput differ only by the trailing s, and the compiler accepts either one in the other's
  /// place.
  /// </summary>
  public static string kSessionFieldMXInputs {
    get {
      return EWLWApiPINVOKE.kSessionFieldMXInputs_get();
    } 
  }

  public static string kSessionFieldHWOutputs {
    get {
      return EWLWApiPINVOKE.kSessionFieldHWOutputs_get();
    } 
  }

  public static string kSessionFieldHWOutput {
    get {
      return EWLWApiPINVOKE.kSessionFieldHWOutput_get();
    } 
  }

  public static string kSessionFieldUSBOutputs {
    get {
      return EWLWApiPINVOKE.kSessionFieldUSBOutputs_get();
    } 
  }

  public static string kSessionFieldSourceSelect {
    get {
      return EWLWApiPINVOKE.kSessionFieldSourceSelect_get();
    } 
  }

  /// <summary>
  /// AutoGainProgress and AutoGainResult come from separate getters. A caller that reads both makes
  /// two independent calls, and nothing here ties them together.
  /// </summary>
  public static string kSessionFieldAutoGainProgress {
    get {
      return EWLWApiPINVOKE.kSessionFieldAutoGainProgress_get();
    } 
  }

  public static string kSessionFieldAutoGainResult {
    get {
      return EWLWApiPINVOKE.kSessionFieldAutoGainResult_get();
    } 
  }

  public static string kSessionFieldXLR1PhantomMuted {
    get {
      return EWLWApiPINVOKE.kSessionFieldXLR1PhantomMuted_get();
    } 
  }

  public static string kSessionFieldXLR2PhantomMuted {
    get {
      return EWLWApiPINVOKE.kSessionFieldXLR2PhantomMuted_get();
    } 
  }

  public static string kSessionFieldIndicatorBrightness {
    get {
      return EWLWApiPINVOKE.kSessionFieldIndicatorBrightness_get();
    } 
  }

  public static string kSessionFieldBackgroundBrightness {
    get {
      return EWLWApiPINVOKE.kSessionFieldBackgroundBrightness_get();
    } 
  }

  public static string kSessionFieldMuteBrightness {
    get {
      return EWLWApiPINVOKE.kSessionFieldMuteBrightness_get();
    } 
  }

  public static string kSessionFieldMuteBackground {
    get {
      return EWLWApiPINVOKE.kSessionFieldMuteBackground_get();
    } 
  }

  public static string kSessionFieldMicBackground {
    get {
      return EWLWApiPINVOKE.kSessionFieldMicBackground_get();
    } 
  }

  public static string kSessionFieldHeadphoneBackground {
    get {
      return EWLWApiPINVOKE.kSessionFieldHeadphoneBackground_get();
    } 
  }

  /// <summary>
  /// The expander has nine names: Enabled, Threshold, Ratio, Attack, Release, MaxReduction,
  /// Attenuation, KeyLevel and OutLevel.
  /// </summary>
  public static string kSessionFieldExpanderEnabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldExpanderEnabled_get();
    } 
  }

  public static string kSessionFieldExpanderThreshold {
    get {
      return EWLWApiPINVOKE.kSessionFieldExpanderThreshold_get();
    } 
  }

  public static string kSessionFieldExpanderRatio {
    get {
      return EWLWApiPINVOKE.kSessionFieldExpanderRatio_get();
    } 
  }

  public static string kSessionFieldExpanderAttack {
    get {
      return EWLWApiPINVOKE.kSessionFieldExpanderAttack_get();
    } 
  }

  public static string kSessionFieldExpanderRelease {
    get {
      return EWLWApiPINVOKE.kSessionFieldExpanderRelease_get();
    } 
  }

  public static string kSessionFieldExpanderMaxReduction {
    get {
      return EWLWApiPINVOKE.kSessionFieldExpanderMaxReduction_get();
    } 
  }

  public static string kSessionFieldExpanderAttenuation {
    get {
      return EWLWApiPINVOKE.kSessionFieldExpanderAttenuation_get();
    } 
  }

  public static string kSessionFieldExpanderKeyLevel {
    get {
      return EWLWApiPINVOKE.kSessionFieldExpanderKeyLevel_get();
    } 
  }

  public static string kSessionFieldExpanderOutLevel {
    get {
      return EWLWApiPINVOKE.kSessionFieldExpanderOutLevel_get();
    } 
  }

  /// <summary>
  /// The compressor's nine names follow the expander's set in the same order, except that
  /// MakeUpGain stands where the expander has MaxReduction. Code that builds one set from the other
  /// by swapping the processor word will miss that one name.
  /// </summary>
  public static string kSessionFieldCompressorEnabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldCompressorEnabled_get();
    } 
  }

  public static string kSessionFieldCompressorThreshold {
    get {
      return EWLWApiPINVOKE.kSessionFieldCompressorThreshold_get();
    } 
  }

  public static string kSessionFieldCompressorRatio {
    get {
      return EWLWApiPINVOKE.kSessionFieldCompressorRatio_get();
    } 
  }

  public static string kSessionFieldCompressorAttack {
    get {
      return EWLWApiPINVOKE.kSessionFieldCompressorAttack_get();
    } 
  }

  public static string kSessionFieldCompressorRelease {
    get {
      return EWLWApiPINVOKE.kSessionFieldCompressorRelease_get();
    } 
  }

  public static string kSessionFieldCompressorMakeUpGain {
    get {
      return EWLWApiPINVOKE.kSessionFieldCompressorMakeUpGain_get();
    } 
  }

  public static string kSessionFieldCompressorAttenuation {
    get {
      return EWLWApiPINVOKE.kSessionFieldCompressorAttenuation_get();
    } 
  }

  public static string kSessionFieldCompressorKeyLevel {
    get {
      return EWLWApiPINVOKE.kSessionFieldCompressorKeyLevel_get();
    } 
  }

  public static string kSessionFieldCompressorOutLevel {
    get {
      return EWLWApiPINVOKE.kSessionFieldCompressorOutLevel_get();
    } 
  }

  /// <summary>
  /// One overall Enabled name is followed by four bands numbered 0 to 3, each with Type, Enabled,
  /// Gain, Freq and Quality, making 21 names in all. There is no indexed accessor, so choosing a
  /// band from a runtime number needs a switch over 0 to 3; for example, the gain of band 2 is
  /// kSessionFieldEqualizerBand2Gain.
  /// </summary>
  public static string kSessionFieldEqualizerEnabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerEnabled_get();
    } 
  }

  /// <summary>
  /// Band numbering starts at 0, so the fourth band is Band3, and code that counts bands from 1
  /// must subtract one before choosing a name.
  /// </summary>
  public static string kSessionFieldEqualizerBand0Type {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand0Type_get();
    } 
  }

  public static string kSessionFieldEqualizerBand0Enabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand0Enabled_get();
    } 
  }

  public static string kSessionFieldEqualizerBand0Gain {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand0Gain_get();
    } 
  }

  public static string kSessionFieldEqualizerBand0Freq {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand0Freq_get();
    } 
  }

  public static string kSessionFieldEqualizerBand0Quality {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand0Quality_get();
    } 
  }

  public static string kSessionFieldEqualizerBand1Type {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand1Type_get();
    } 
  }

  public static string kSessionFieldEqualizerBand1Enabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand1Enabled_get();
    } 
  }

  public static string kSessionFieldEqualizerBand1Gain {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand1Gain_get();
    } 
  }

  public static string kSessionFieldEqualizerBand1Freq {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand1Freq_get();
    } 
  }

  public static string kSessionFieldEqualizerBand1Quality {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand1Quality_get();
    } 
  }

  public static string kSessionFieldEqualizerBand2Type {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand2Type_get();
    } 
  }

  public static string kSessionFieldEqualizerBand2Enabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand2Enabled_get();
    } 
  }

  public static string kSessionFieldEqualizerBand2Gain {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand2Gain_get();
    } 
  }

  public static string kSessionFieldEqualizerBand2Freq {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand2Freq_get();
    } 
  }

  public static string kSessionFieldEqualizerBand2Quality {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand2Quality_get();
    } 
  }

  public static string kSessionFieldEqualizerBand3Type {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand3Type_get();
    } 
  }

  public static string kSessionFieldEqualizerBand3Enabled {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand3Enabled_get();
    } 
  }

  public static string kSessionFieldEqualizerBand3Gain {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand3Gain_get();
    } 
  }

  public static string kSessionFieldEqualizerBand3Freq {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand3Freq_get();
    } 
  }

  public static string kSessionFieldEqualizerBand3Quality {
    get {
      return EWLWApiPINVOKE.kSessionFieldEqualizerBand3Quality_get();
    } 
  }

  /// <summary>
  /// The maximizer uses a Bypassed name where the expander, compressor and equalizer each use
  /// Enabled. Generic code that forms the name by swapping the processor word in a ...Enabled name
  /// finds no maximizer counterpart.
  /// </summary>
  public static string kSessionFieldMaximizerBypassed {
    get {
      return EWLWApiPINVOKE.kSessionFieldMaximizerBypassed_get();
    } 
  }

  public static string kSessionFieldMaximizerAmount {
    get {
      return EWLWApiPINVOKE.kSessionFieldMaximizerAmount_get();
    } 
  }

  public static string kSessionFieldMaximizerAttenuation {
    get {
      return EWLWApiPINVOKE.kSessionFieldMaximizerAttenuation_get();
    } 
  }

  public static string kSessionFieldMaximizerKeyLevel {
    get {
      return EWLWApiPINVOKE.kSessionFieldMaximizerKeyLevel_get();
    } 
  }

  /// <summary>
  /// Despite its kSessionInfo prefix, this property sits among the ducking field names. It is the
  /// only kSessionInfo property outside the first block.
  /// </summary>
  public static string kSessionInfoDucking {
    get {
      return EWLWApiPINVOKE.kSessionInfoDucking_get();
    } 
  }

  /// <summary>
  /// There are five ducking names: Threshold, Reduction, Attack, Release and KeySignal. KeySignal
  /// does not match the KeyLevel names used by the expander, compressor and maximizer.
  /// </summary>
  public static string kSessionFieldDuckingThreshold {
    get {
      return EWLWApiPINVOKE.kSessionFieldDuckingThreshold_get();
    } 
  }

  public static string kSessionFieldDuckingReduction {
    get {
      return EWLWApiPINVOKE.kSessionFieldDuckingReduction_get();
    } 
  }

  public static string kSessionFieldDuckingAttack {
    get {
      return EWLWApiPINVOKE.kSessionFieldDuckingAttack_get();
    } 
  }

  public static string kSessionFieldDuckingRelease {
    get {
      return EWLWApiPINVOKE.kSessionFieldDuckingRelease_get();
    } 
  }

  public static string kSessionFieldDuckingKeySignal {
    get {
      return EWLWApiPINVOKE.kSessionFieldDuckingKeySignal_get();
    } 
  }

  /// <summary>
  /// Major, minor and patch are three separate names, and combining the values read under them is
  /// left to the caller. Versions should be compared part by part as numbers, major first.
  /// Comparing joined strings gives the wrong answer; for example, with illustrative values,
  /// "2.10.0" sorts before "2.9.0" in an ordinal comparison.
  /// </summary>
  public static string kSessionFieldFirmwareVersionMajor {
    get {
      return EWLWApiPINVOKE.kSessionFieldFirmwareVersionMajor_get();
    } 
  }

  public static string kSessionFieldFirmwareVersionMinor {
    get {
      return EWLWApiPINVOKE.kSessionFieldFirmwareVersionMinor_get();
    } 
  }

  public static string kSessionFieldFirmwareVersionPatch {
    get {
      return EWLWApiPINVOKE.kSessionFieldFirmwareVersionPatch_get();
    } 
  }

  /// <summary>
  /// kSessionFieldMixer and kSessionFieldInput are single-word names. They are distinct from the
  /// many longer names that merely contain Mixer or Input, such as kSessionFieldMixerMode or
  /// kSessionFieldInputGain.
  /// </summary>
  public static string kSessionFieldMixer {
    get {
      return EWLWApiPINVOKE.kSessionFieldMixer_get();
    } 
  }

  public static string kSessionFieldInput {
    get {
      return EWLWApiPINVOKE.kSessionFieldInput_get();
    } 
  }

  /// <summary>
  /// MainVolume is a third volume name alongside MasterVolume and the plain kSessionFieldVolume,
  /// each with its own getter.
  /// </summary>
  public static string kSessionFieldMainVolume {
    get {
      return EWLWApiPINVOKE.kSessionFieldMainVolume_get();
    } 
  }

  /// <summary>
  /// kSessionFieldLevelDB is the last member. It shares the word Level with kSessionInfoLevel but
  /// is a separate property read through its own getter.
  /// </summary>
  public static string kSessionFieldLevelDB {
    get {
      return EWLWApiPINVOKE.kSessionFieldLevelDB_get();
    } 
  }
}
