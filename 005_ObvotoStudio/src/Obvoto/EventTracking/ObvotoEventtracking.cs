/*
 * Turns enum values into strings by asking the native layer through ObvotoEventtrackingPINVOKE,
 * with one static method per enum type. Each method casts its argument to int and returns the
 * native result unchanged. No state is shared between the calls, and they can be made in any
 * order. The one field is a native constant read once when the class is initialized.
 */
namespace Obvoto.EventTracking {
public class ObvotoEventtracking {
  /// <summary>
  /// The cast passes the enum's underlying number as it is, so an undefined enum value is forwarded
  /// without any check here.
  /// </summary>
  public static string GetStringForPrompterMode(PrompterMode inOption) {
    return ObvotoEventtrackingPINVOKE.GetStringForPrompterMode((int)inOption);
  }

  public static string GetStringForPrompterScrollMode(PrompterScrollMode inOption) {
    return ObvotoEventtrackingPINVOKE.GetStringForPrompterScrollMode((int)inOption);
  }

  public static string GetRenderTargetName(PreviewRenderTarget inTarget) {
    return ObvotoEventtrackingPINVOKE.GetRenderTargetName((int)inTarget);
  }

  public static string GetAudioDeviceTypeName(AudioDeviceType inDeviceType) {
    return ObvotoEventtrackingPINVOKE.GetAudioDeviceTypeName((int)inDeviceType);
  }

  public static string GetDeviceConnectionTypeName(DeviceConnection inConnection) {
    return ObvotoEventtrackingPINVOKE.GetDeviceConnectionTypeName((int)inConnection);
  }

  public static string GetDSPSettingTypeName(DSPSettingType inType) {
    return ObvotoEventtrackingPINVOKE.GetDSPSettingTypeName((int)inType);
  }

  /// <summary>
  /// EQType is nested in DSP_EQBandSettings, but it crosses the boundary as a plain int like the
  /// top-level enums do.
  /// </summary>
  public static string GetEQTypeName(DSP_EQBandSettings.EQType inType) {
    return ObvotoEventtrackingPINVOKE.GetEQTypeName((int)inType);
  }

  public static string GetFXSelectSettingName(AudioDeviceInputData.FXSelectSetting inFXSelectSetting) {
    return ObvotoEventtrackingPINVOKE.GetFXSelectSettingName((int)inFXSelectSetting);
  }

  public static string GetReleaseChannelName(ReleaseChannel inReleaseChannel) {
    return ObvotoEventtrackingPINVOKE.GetReleaseChannelName((int)inReleaseChannel);
  }

  public static string GetColorThemeName(ColorTheme inColorTheme) {
    return ObvotoEventtrackingPINVOKE.GetColorThemeName((int)inColorTheme);
  }

  /// <summary>
  /// Renumbering EventId members changes the ints sent to the native side, so both sides must keep
  /// the same numbering.
  /// </summary>
  public static string GetEventName(EventId inId) {
    return ObvotoEventtrackingPINVOKE.GetEventName((int)inId);
  }

  public static string GetDeviceTypeName(DeviceType inDeviceType) {
    return ObvotoEventtrackingPINVOKE.GetDeviceTypeName((int)inDeviceType);
  }

  public static string GetStartStopPausedName(StartStopPausedState inState) {
    return ObvotoEventtrackingPINVOKE.GetStartStopPausedName((int)inState);
  }

  public static string GetAudioInputName(AudioInput inInput) {
    return ObvotoEventtrackingPINVOKE.GetAudioInputName((int)inInput);
  }

  public static string GetHDMIColorRangeName(HDMIColorRange inColorRange) {
    return ObvotoEventtrackingPINVOKE.GetHDMIColorRangeName((int)inColorRange);
  }

  public static string GetEDIDInputModeName(EDIDInputMode inMode) {
    return ObvotoEventtrackingPINVOKE.GetEDIDInputModeName((int)inMode);
  }

  public static string GetFileNumberingString(FileNumbering inFileNumbering) {
    return ObvotoEventtrackingPINVOKE.GetFileNumberingString((int)inFileNumbering);
  }

  public static string GetRecordingQualityString(RecordingQuality inRecordingQuality) {
    return ObvotoEventtrackingPINVOKE.GetRecordingQualityString((int)inRecordingQuality);
  }

  public static string GetWaveCastNetworkTypeName(WaveCastNetworkType inNetworkType) {
    return ObvotoEventtrackingPINVOKE.GetWaveCastNetworkTypeName((int)inNetworkType);
  }

  /// <summary>
  /// Read through a native getter during static initialization and never reread, so a change on the
  /// native side after that is not seen.
  /// </summary>
  public readonly static int EET_ACTIVATE_TESTDUMMIES = ObvotoEventtrackingPINVOKE.EET_ACTIVATE_TESTDUMMIES_get();
}

}
