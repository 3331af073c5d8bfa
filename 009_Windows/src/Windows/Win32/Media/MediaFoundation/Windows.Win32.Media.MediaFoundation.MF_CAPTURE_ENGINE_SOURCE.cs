/*
 * Stream selectors stored as uint values at the very top of the unsigned 32-bit range, far above
 * small index values.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_CAPTURE_ENGINE_SOURCE : uint 
{
    /// <summary>
    /// These values count down by one, from 0xFFFFFFFA here to 0xFFFFFFF6 for METADATA, while
    /// MEDIASOURCE is 0xFFFFFFFF, uint.MaxValue.
    /// </summary>
    MF_CAPTURE_ENGINE_PREFERRED_SOURCE_STREAM_FOR_VIDEO_PREVIEW = 4294967290U,
    MF_CAPTURE_ENGINE_PREFERRED_SOURCE_STREAM_FOR_VIDEO_RECORD = 4294967289U,
    MF_CAPTURE_ENGINE_PREFERRED_SOURCE_STREAM_FOR_PHOTO = 4294967288U,
    MF_CAPTURE_ENGINE_PREFERRED_SOURCE_STREAM_FOR_AUDIO = 4294967287U,
    /// <summary>
    /// <para>Obtains the preferred source stream for the metadata effect.</para>
    /// </summary>
    MF_CAPTURE_ENGINE_PREFERRED_SOURCE_STREAM_FOR_METADATA = 4294967286U,
    MF_CAPTURE_ENGINE_MEDIASOURCE = 4294967295U,
}
