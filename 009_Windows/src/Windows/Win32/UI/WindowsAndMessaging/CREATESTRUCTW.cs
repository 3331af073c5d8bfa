using Windows.Win32.Foundation;

namespace Windows.Win32.UI.WindowsAndMessaging;

/// <summary>The creation parameters a window procedure receives with WM_NCCREATE and WM_CREATE.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public unsafe partial struct CREATESTRUCTW
{
    public void* lpCreateParams;
    public HINSTANCE hInstance;
    public HMENU hMenu;
    public HWND hwndParent;
    public int cy;
    public int cx;
    public int y;
    public int x;
    public int style;
    public PCWSTR lpszName;
    public PCWSTR lpszClass;
    public uint dwExStyle;
}
