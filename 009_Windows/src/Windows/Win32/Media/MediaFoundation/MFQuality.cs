/*
 * Quality advise flags and frame drop mode enums.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_QUALITY_ADVISE_FLAGS : int
{
    MF_QUALITY_CANNOT_KEEP_UP = 1,
}

/// <summary>
/// Drop modes count from MF_DROP_MODE_NONE at 0 to MF_DROP_MODE_5 at 5. MF_NUM_DROP_MODES is 6, the
/// number of modes before it, so it works as a bound in a test such as mode &lt; MF_NUM_DROP_MODES.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_QUALITY_DROP_MODE : int
{
    MF_DROP_MODE_NONE = 0,
    MF_DROP_MODE_1 = 1,
    MF_DROP_MODE_2 = 2,
    MF_DROP_MODE_3 = 3,
    MF_DROP_MODE_4 = 4,
    MF_DROP_MODE_5 = 5,
    MF_NUM_DROP_MODES = 6,
}
