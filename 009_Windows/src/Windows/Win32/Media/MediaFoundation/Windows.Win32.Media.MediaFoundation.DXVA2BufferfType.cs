using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains values that specify the type of buffer to create.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXVA2_BufferfType : int
{
    /// <summary>
    /// Picture parameters buffer. Contains a DXVA_PictureParameters structure.
    /// </summary>
    DXVA2_PictureParametersBufferType = 0,

    /// <summary>
    /// Macroblock control buffer. Contains an array of DXVA_MBctrl structures.
    /// </summary>
    DXVA2_MacroBlockControlBufferType = DXVA2_PictureParametersBufferType + 1,

    /// <summary>
    /// Residual difference buffer.
    /// </summary>
    DXVA2_ResidualDifferenceBufferType = DXVA2_MacroBlockControlBufferType + 1,

    /// <summary>
    /// Deblocking control buffer.
    /// </summary>
    DXVA2_DeblockingControlBufferType = DXVA2_ResidualDifferenceBufferType + 1,

    /// <summary>
    /// Inverse quantization matrix buffer. Contains a DXVA_QmatrixData structure.
    /// </summary>
    DXVA2_InverseQuantizationMatrixBufferType = DXVA2_DeblockingControlBufferType + 1,

    /// <summary>
    /// Slice control buffer. Contains an array of DXVA_SliceInfo structures.
    /// </summary>
    DXVA2_SliceControlBufferType = DXVA2_InverseQuantizationMatrixBufferType + 1,

    /// <summary>
    /// Bitstream data buffer.
    /// </summary>
    DXVA2_BitStreamDateBufferType = DXVA2_SliceControlBufferType + 1,

    /// <summary>
    /// Motion vector buffer.
    /// </summary>
    DXVA2_MotionVectorBuffer = DXVA2_BitStreamDateBufferType + 1,

    /// <summary>
    /// Film grain buffer.
    /// </summary>
    DXVA2_FilmGrainBuffer = DXVA2_MotionVectorBuffer + 1
}
