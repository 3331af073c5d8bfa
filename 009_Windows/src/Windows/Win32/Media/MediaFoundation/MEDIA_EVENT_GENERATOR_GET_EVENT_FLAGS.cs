/*
 * Two uint values, 0 and 1; an unset field of this type reads as MF_EVENT_FLAG_NONE.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS : uint
{
    MF_EVENT_FLAG_NONE = 0u,
    MF_EVENT_FLAG_NO_WAIT = 1u,
}
