namespace Windows.Win32.UI.HiDpi;

/// <summary>
///   <para>Determines the type of DPI being used by a monitor.</para>
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MONITOR_DPI_TYPE
{
    MDT_EFFECTIVE_DPI = 0,

    MDT_ANGULAR_DPI = 1,

    MDT_RAW_DPI = 2,

    /// <summary>
    /// MDT_DEFAULT equals MDT_EFFECTIVE_DPI, so a switch over this enum cannot list both as
    /// separate cases.
    /// </summary>
    MDT_DEFAULT = 0,
}
