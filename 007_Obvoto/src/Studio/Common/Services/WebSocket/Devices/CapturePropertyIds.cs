/*
 * Defines string constants naming HD capture card properties for recording state, input signal and
 * preview audio, so callers share one spelling of each id.
 */
namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Well-known property identifiers for HD capture cards. Host-agnostic so the
/// Common assembly can use the same ids as the Studio HD adapter.
/// </summary>
public static class CapturePropertyIds
{
  /// <summary>
  /// Each value is the constant's name with a lowercase first letter. The value, not the constant
  /// name, is the id that gets compared.
  /// </summary>
  public const string IsRecording            = "isRecording";
  public const string IsRecordingAllowed     = "isRecordingAllowed";
  public const string IsStreaming            = "isStreaming";
  public const string RecordDurationSec      = "recordDurationSec";
  public const string RecordingSizeBytes     = "recordingSizeBytes";
  public const string UsedDiskPercentage     = "usedDiskPercentage";

  public const string HasSignal              = "hasSignal";
  public const string InputWidth             = "inputWidth";
  public const string InputHeight            = "inputHeight";
  public const string InputFramerate         = "inputFramerate";
  public const string InputIsHdr             = "inputIsHdr";

  /// <summary>
  /// InputResolution and InputFps are ids distinct from InputWidth, InputHeight and InputFramerate,
  /// so a lookup by one id does not find the other.
  /// </summary>
  public const string InputResolution        = "inputResolution";
  public const string InputFps               = "inputFps";

  public const string PreviewVolumePercentage      = "previewVolumePercentage";
  public const string PreviewIsMuted               = "previewIsMuted";
  public const string PreviewIsFullscreen          = "previewIsFullscreen";
  public const string PreviewAudioLevelLeftPercentage  = "previewAudioLevelLeftPercentage";
  public const string PreviewAudioLevelRightPercentage = "previewAudioLevelRightPercentage";
}
