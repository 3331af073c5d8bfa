using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains flags that indicate how a Microsoft Direct3D surface will be used in DirectX Video Acceleration (DXVA).
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXVA2_SurfaceType : int
{
    /// <summary>
    /// The surface receives the output of a <see cref="IDirectXVideoDecoder"/> decoding operation. 
    /// </summary>
    DXVA2_SurfaceType_DecoderRenderTarget = 0,

    /// <summary>
    /// The surface receives the output of a <see cref="IDirectXVideoProcessor.VideoProcessBlt"/> operation.
    /// </summary>
    DXVA2_SurfaceType_ProcessorRenderTarget = DXVA2_SurfaceType_DecoderRenderTarget + 1,

    /// <summary>
    /// The surface will be used as a general render target and as a texture source in Direct3D. 
    /// Video postprocessing operations are not supported with this type of surface.
    /// </summary>
    DXVA2_SurfaceType_D3DRenderTargetTexture = DXVA2_SurfaceType_ProcessorRenderTarget + 1
}
