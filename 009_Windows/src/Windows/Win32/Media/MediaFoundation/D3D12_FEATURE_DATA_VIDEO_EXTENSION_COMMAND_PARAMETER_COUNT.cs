namespace Windows.Win32.Media.MediaFoundation;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_FEATURE_DATA_VIDEO_EXTENSION_COMMAND_PARAMETER_COUNT
{
    public System.Guid CommandId;

    public D3D12_VIDEO_EXTENSION_COMMAND_PARAMETER_STAGE Stage;

    public uint ParameterCount;

    public uint ParameterPacking;
}
