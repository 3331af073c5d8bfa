namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Powers of two, meant to be combined; for example 2|4 means seekable and pausable.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MFMEDIASOURCE_CHARACTERISTICS : int
{
    MFMEDIASOURCE_IS_LIVE = 1,
    MFMEDIASOURCE_CAN_SEEK = 2,
    MFMEDIASOURCE_CAN_PAUSE = 4,
    MFMEDIASOURCE_HAS_SLOW_SEEK = 8,
    MFMEDIASOURCE_HAS_MULTIPLE_PRESENTATIONS = 16,
    MFMEDIASOURCE_CAN_SKIPFORWARD = 32,
    MFMEDIASOURCE_CAN_SKIPBACKWARD = 64,
    MFMEDIASOURCE_DOES_NOT_USE_NETWORK = 128,
}
