using Windows.Win32.Graphics.Direct3D9;

namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct DXVA2_VideoDesc
    {
        public uint SampleWidth;
        public uint SampleHeight;
        public Windows.Win32.Media.MediaFoundation.DXVA2_ExtendedFormat SampleFormat;
        public D3DFORMAT Format;
        public Windows.Win32.Media.MediaFoundation.DXVA2_Frequency InputSampleFreq;
        public Windows.Win32.Media.MediaFoundation.DXVA2_Frequency OutputFrameFreq;
        public uint UABProtectionLevel;
        public uint Reserved;
    }
}
