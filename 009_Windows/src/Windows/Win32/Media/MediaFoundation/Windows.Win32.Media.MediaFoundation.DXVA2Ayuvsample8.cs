namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct DXVA2_AYUVSample8
    {
        public byte Cr;
        public byte Cb;
        public byte Y;
        public byte Alpha;
    }
}
