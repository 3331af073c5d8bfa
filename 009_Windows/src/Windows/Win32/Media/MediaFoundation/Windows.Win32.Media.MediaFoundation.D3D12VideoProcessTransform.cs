namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_PROCESS_TRANSFORM
    {
        public Windows.Win32.Foundation.RECT SourceRectangle;
        public Windows.Win32.Foundation.RECT DestinationRectangle;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_ORIENTATION Orientation;
    }
}
