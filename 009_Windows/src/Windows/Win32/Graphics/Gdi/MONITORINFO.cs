using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Gdi;

/// <summary>A display monitor's rectangle and work area; cbSize must be set before GetMonitorInfo.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct MONITORINFO
{
    public uint cbSize;
    public RECT rcMonitor;
    public RECT rcWork;
    public uint dwFlags;
}
