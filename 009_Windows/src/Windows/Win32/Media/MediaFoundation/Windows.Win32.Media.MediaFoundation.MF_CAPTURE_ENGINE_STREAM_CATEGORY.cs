/*
 * Classifies capture engine streams with contiguous values 0 through 6, with UNSUPPORTED at 5.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_CAPTURE_ENGINE_STREAM_CATEGORY : int 
{
    MF_CAPTURE_ENGINE_STREAM_CATEGORY_VIDEO_PREVIEW = 0,
    MF_CAPTURE_ENGINE_STREAM_CATEGORY_VIDEO_CAPTURE = 1,
    MF_CAPTURE_ENGINE_STREAM_CATEGORY_PHOTO_INDEPENDENT = 2,
    MF_CAPTURE_ENGINE_STREAM_CATEGORY_PHOTO_DEPENDENT = 3,
    MF_CAPTURE_ENGINE_STREAM_CATEGORY_AUDIO = 4,
    MF_CAPTURE_ENGINE_STREAM_CATEGORY_UNSUPPORTED = 5,
    /// <summary>
    /// Comes after UNSUPPORTED, so ordering by value does not keep the supported categories
    /// together.
    /// </summary>
    MF_CAPTURE_ENGINE_STREAM_CATEGORY_METADATA = 6,
}
