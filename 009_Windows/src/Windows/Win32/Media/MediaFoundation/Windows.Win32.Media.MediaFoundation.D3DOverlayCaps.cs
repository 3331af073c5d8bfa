namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3DOVERLAYCAPS
    {
        public uint Caps;
        public uint MaxOverlayDisplayWidth;
        public uint MaxOverlayDisplayHeight;
    }
}
