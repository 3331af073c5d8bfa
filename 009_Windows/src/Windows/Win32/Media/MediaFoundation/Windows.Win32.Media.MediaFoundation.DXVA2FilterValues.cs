namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct DXVA2_FilterValues
    {
        public DXVA2_Fixed32 Level;
        public DXVA2_Fixed32 Threshold;
        public DXVA2_Fixed32 Radius;
    }
}
