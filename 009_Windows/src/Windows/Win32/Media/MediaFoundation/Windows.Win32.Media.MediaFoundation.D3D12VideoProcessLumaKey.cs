namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_PROCESS_LUMA_KEY
    {
        public Windows.Win32.Foundation.BOOL Enable;
        public float Lower;
        public float Upper;
    }
}
