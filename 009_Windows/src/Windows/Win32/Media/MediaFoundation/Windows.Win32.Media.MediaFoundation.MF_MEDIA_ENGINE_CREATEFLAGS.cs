/*
 * Media engine creation flags, each a separate power of two, so they combine with bitwise OR.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_MEDIA_ENGINE_CREATEFLAGS : int 
{
    MF_MEDIA_ENGINE_AUDIOONLY = 1,
    MF_MEDIA_ENGINE_WAITFORSTABLE_STATE = 2,
    MF_MEDIA_ENGINE_FORCEMUTE = 4,
    MF_MEDIA_ENGINE_REAL_TIME_MODE = 8,
    MF_MEDIA_ENGINE_DISABLE_LOCAL_PLUGINS = 16,
    /// <summary>
    /// 31 is 1|2|4|8|16, covering every flag above.
    /// </summary>
    MF_MEDIA_ENGINE_CREATEFLAGS_MASK = 31,
}
