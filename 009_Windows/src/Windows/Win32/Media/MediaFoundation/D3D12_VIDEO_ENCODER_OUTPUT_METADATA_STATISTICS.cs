/*
 * Encode statistics, all stored as ulong: the average QP, the counts of intra, inter and skipped
 * coding units, and the average motion in X and Y.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct D3D12_VIDEO_ENCODER_OUTPUT_METADATA_STATISTICS
{
    public ulong AverageQP;

    public ulong IntraCodingUnitsCount;

    public ulong InterCodingUnitsCount;

    public ulong SkipCodingUnitsCount;

    public ulong AverageMotionEstimationXDirection;

    public ulong AverageMotionEstimationYDirection;
}
