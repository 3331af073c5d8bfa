namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Well-known property identifiers for teleprompter controls.
/// </summary>
public static class PrompterPropertyIds
{
  /// <summary>
  /// Brightness and contrast reuse the camera strings; a property is told apart by its device
  /// class, not by its id alone.
  /// </summary>
  public const string IsEnabled = "isEnabled";
  public const string Brightness = "brightness";
  public const string Contrast = "contrast";
  /// <summary>
  /// Writable playback toggle; ContentMode below is the read-only status that reports the result.
  /// </summary>
  public const string IsScriptPlaying = "isScriptPlaying";
  public const string ScrollSpeed = "scrollSpeed";
  public const string ScrollingMode = "scrollingMode";
  public const string OverlayType = "overlayType";
  /// <summary>
  /// Tied to preview-to-prompter mirroring, so a change here can conflict with an active cast
  /// pairing.
  /// </summary>
  public const string PreviewSource = "previewSource";
  /// <summary>
  /// Marks a virtual prompter, which reconnect handling can give back its old identity after an
  /// X-close.
  /// </summary>
  public const string IsVirtualMode = "isVirtualMode";

  /// <summary>Read-only: current playback state.</summary>
  public const string ContentMode = "contentMode";

  /// <summary>Read-only: seconds remaining on the pre-play countdown.</summary>
  public const string CountdownSec = "countdownSec";

  /// <summary>Read-only: name of the script currently loaded.</summary>
  public const string ScriptName = "scriptName";

  /// <summary>Read-only: line the prompter is currently rendering.</summary>
  public const string CurrentLine = "currentLine";

  /// <summary>Read-only: total number of lines in the loaded script.</summary>
  public const string ScriptLength = "scriptLength";

  /// <summary>Read-only: progress through the loaded script.</summary>
  public const string ScriptProgress = "scriptProgress";

  /// <summary>Read-only: seconds elapsed on the actively playing script.</summary>
  public const string ScriptElapsedSec = "scriptElapsedSec";

  /// <summary>Read-only: seconds remaining on the actively playing script.</summary>
  public const string ScriptRemainingSec = "scriptRemainingSec";

  /// <summary>
  /// Read-only: VoiceSync status reported for prompter WebSocket responses.
  /// </summary>
  public const string VoiceSyncStatus = "voiceSyncStatus";

  /// <summary>
  /// Prompter-side chat data: the chat messages shown by the active chat
  /// overlay and the overlay's theme.
  /// </summary>
  public const string Chat = "chat";
}
