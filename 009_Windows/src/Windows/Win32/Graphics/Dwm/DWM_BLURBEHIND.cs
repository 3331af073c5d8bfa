using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32.Graphics.Dwm;

/// <summary>The blur-behind settings for DwmEnableBlurBehindWindow; dwFlags says which members apply (DWM_BB_*).</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct DWM_BLURBEHIND
{
    public uint dwFlags;
    public BOOL fEnable;
    public HRGN hRgnBlur;
    public BOOL fTransitionOnMaximized;
}
