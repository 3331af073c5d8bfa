namespace Windows.Win32.Graphics.Gdi;

/// <summary>MONITORINFO followed by the monitor's GDI device name (for example \\.\DISPLAY1).</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct MONITORINFOEXW
{
    public MONITORINFO monitorInfo;
    public __char_32 szDevice;
}
