namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct DXVA2_ValueRange
    {
        public DXVA2_Fixed32 MinValue;
        public DXVA2_Fixed32 MaxValue;
        public DXVA2_Fixed32 DefaultValue;
        public DXVA2_Fixed32 StepSize;
    }
}
