using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Indentifies a video filter.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXVA2_FilterType : int
{
    /// <summary>
    /// The level of noise filtering to apply to the luma channels (Y) of a video stream. Use the level to control the degree of filtering.
    /// </summary>
    DXVA2_NoiseFilterLumaLevel = 1,

    /// <summary>
    /// The minimum threshold for noise filtering of luma channels (Y) of a video stream. Use the threshold to limit noise-filtering that is too subtle. 
    /// </summary>
    DXVA2_NoiseFilterLumaThreshold = 2,
    DXVA2_NoiseFilterLumaRadius = 3,
    DXVA2_NoiseFilterChromaLevel = 4,
    DXVA2_NoiseFilterChromaThreshold = 5,
    DXVA2_NoiseFilterChromaRadius = 6,

    /// <summary>
    /// The level of detail filtering to apply to the luma channels (Y) of a video stream.
    /// </summary>
    DXVA2_DetailFilterLumaLevel = 7,
    DXVA2_DetailFilterLumaThreshold = 8,
    DXVA2_DetailFilterLumaRadius = 9,
    DXVA2_DetailFilterChromaLevel = 10,
    DXVA2_DetailFilterChromaThreshold = 11,
    DXVA2_DetailFilterChromaRadius = 12
}
