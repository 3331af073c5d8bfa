/*
 * Selects capture engine audio processing, with DEFAULT at 0, the zero value, and RAW at 1.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_CAPTURE_ENGINE_AUDIO_PROCESSING_MODE : int 
{
    MF_CAPTURE_ENGINE_AUDIO_PROCESSING_DEFAULT = 0,
    MF_CAPTURE_ENGINE_AUDIO_PROCESSING_RAW = 1,
}
