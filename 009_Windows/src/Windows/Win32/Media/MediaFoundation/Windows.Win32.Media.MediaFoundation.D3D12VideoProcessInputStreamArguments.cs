using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct D3D12_VIDEO_PROCESS_INPUT_STREAM_ARGUMENTS
    {
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM[] InputStream;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_TRANSFORM Transform;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_FLAGS Flags;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_RATE RateInfo;
        public __int_32 FilterLevels;
        public Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_ALPHA_BLENDING AlphaBlending;
    }
}
