/*
 * Int enums for timed text: alignment, bouten and ruby placement, cue events, decoration, font
 * style, error codes, scroll mode and track kind. Each one declares its zero member first, so a
 * default-initialized field holds that member, such as START, BEFORE, ACTIVE, NONE or UNKNOWN.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_ALIGNMENT : int
{
    MF_TIMED_TEXT_ALIGNMENT_START = 0,
    MF_TIMED_TEXT_ALIGNMENT_END = 1,
    MF_TIMED_TEXT_ALIGNMENT_CENTER = 2,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_BOUTEN_POSITION : int
{
    MF_TIMED_TEXT_BOUTEN_POSITION_BEFORE = 0,
    MF_TIMED_TEXT_BOUTEN_POSITION_AFTER = 1,
    MF_TIMED_TEXT_BOUTEN_POSITION_OUTSIDE = 2,
}

/// <summary>
/// ACTIVE is 0, so an unset cue event value reads as active rather than inactive or cleared.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_CUE_EVENT : int
{
    MF_TIMED_TEXT_CUE_EVENT_ACTIVE = 0,
    MF_TIMED_TEXT_CUE_EVENT_INACTIVE = 1,
    MF_TIMED_TEXT_CUE_EVENT_CLEAR = 2,
}

/// <summary>
/// NONE is 0 and the others are the bits 1, 2 and 4, so decorations can be ORed, for example
/// UNDERLINE | OVERLINE = 5. Lacking a Flags attribute, such a combination prints as its number.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_DECORATION : int
{
    MF_TIMED_TEXT_DECORATION_NONE = 0,
    MF_TIMED_TEXT_DECORATION_UNDERLINE = 1,
    MF_TIMED_TEXT_DECORATION_LINE_THROUGH = 2,
    MF_TIMED_TEXT_DECORATION_OVERLINE = 4,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_DISPLAY_ALIGNMENT : int
{
    MF_TIMED_TEXT_DISPLAY_ALIGNMENT_BEFORE = 0,
    MF_TIMED_TEXT_DISPLAY_ALIGNMENT_AFTER = 1,
    MF_TIMED_TEXT_DISPLAY_ALIGNMENT_CENTER = 2,
}

/// <summary>
/// NOERROR is 0 and 1 through 4 are error kinds, so testing value != 0 separates success from any
/// failure.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_ERROR_CODE : int
{
    MF_TIMED_TEXT_ERROR_CODE_NOERROR = 0,
    MF_TIMED_TEXT_ERROR_CODE_FATAL = 1,
    MF_TIMED_TEXT_ERROR_CODE_DATA_FORMAT = 2,
    MF_TIMED_TEXT_ERROR_CODE_NETWORK = 3,
    MF_TIMED_TEXT_ERROR_CODE_INTERNAL = 4,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_FONT_STYLE : int
{
    MF_TIMED_TEXT_FONT_STYLE_NORMAL = 0,
    MF_TIMED_TEXT_FONT_STYLE_OBLIQUE = 1,
    MF_TIMED_TEXT_FONT_STYLE_ITALIC = 2,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_RUBY_ALIGN : int
{
    /// <summary>
    /// CENTER takes 0 here, while in MF_TIMED_TEXT_ALIGNMENT START is 0, so a default ruby
    /// alignment is centered.
    /// </summary>
    MF_TIMED_TEXT_RUBY_ALIGN_CENTER = 0,
    MF_TIMED_TEXT_RUBY_ALIGN_START = 1,
    MF_TIMED_TEXT_RUBY_ALIGN_END = 2,
    MF_TIMED_TEXT_RUBY_ALIGN_SPACEAROUND = 3,
    MF_TIMED_TEXT_RUBY_ALIGN_SPACEBETWEEN = 4,
    MF_TIMED_TEXT_RUBY_ALIGN_WITHBASE = 5,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_RUBY_POSITION : int
{
    MF_TIMED_TEXT_RUBY_POSITION_BEFORE = 0,
    MF_TIMED_TEXT_RUBY_POSITION_AFTER = 1,
    MF_TIMED_TEXT_RUBY_POSITION_OUTSIDE = 2,
}

/// <summary>
/// BOTH is 3, the sum of BEFORE (1) and AFTER (2), and OUTSIDE is 4.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_RUBY_RESERVE : int
{
    MF_TIMED_TEXT_RUBY_RESERVE_NONE = 0,
    MF_TIMED_TEXT_RUBY_RESERVE_BEFORE = 1,
    MF_TIMED_TEXT_RUBY_RESERVE_AFTER = 2,
    MF_TIMED_TEXT_RUBY_RESERVE_BOTH = 3,
    MF_TIMED_TEXT_RUBY_RESERVE_OUTSIDE = 4,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_SCROLL_MODE : int
{
    MF_TIMED_TEXT_SCROLL_MODE_POP_ON = 0,
    MF_TIMED_TEXT_SCROLL_MODE_ROLL_UP = 1,
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_TIMED_TEXT_TRACK_KIND : int
{
    MF_TIMED_TEXT_TRACK_KIND_UNKNOWN = 0,
    MF_TIMED_TEXT_TRACK_KIND_SUBTITLES = 1,
    MF_TIMED_TEXT_TRACK_KIND_CAPTIONS = 2,
    MF_TIMED_TEXT_TRACK_KIND_METADATA = 3,
}
