namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct DXVA2_AYUVSample16
    {
        public ushort Cr;
        public ushort Cb;
        public ushort Y;
        public ushort Alpha;
    }
}
