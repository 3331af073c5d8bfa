using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct MF_TRANSCODE_SINK_INFO
{
    public uint dwVideoStreamID;
    public IMFMediaType pVideoMediaType;
    public uint dwAudioStreamID;
    public IMFMediaType pAudioMediaType;
}
