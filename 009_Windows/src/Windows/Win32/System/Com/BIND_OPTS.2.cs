/*
 * Carries bind options that IBindCtx.SetBindOptions and GetBindOptions pass by pointer.
 */
namespace Windows.Win32.System.Com;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct BIND_OPTS
{
    /// <summary>
    /// Size of the structure in bytes, set by the caller before either call.
    /// </summary>
    public uint cbStruct;
    public uint grfFlags;
    public uint grfMode;
    public uint dwTickCountDeadline;
}
