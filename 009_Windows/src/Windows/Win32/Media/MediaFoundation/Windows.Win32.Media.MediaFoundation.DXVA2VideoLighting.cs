using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// Contains notes about the lighting conditions under which a video stream is intended to be displayed,
/// as indicated by the VideoTransferFunction value in the video's DXVA 2-Extended format structure.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum DXVA2_VideoLighting : int
{
    DXVA2_VideoLightingMask = 0xf,

    DXVA2_VideoLighting_Unknown = 0,

    /// <summary>
    /// A bright background.
    /// </summary>
    DXVA2_VideoLighting_bright = DXVA2_VideoLighting_Unknown + 1,

    /// <summary>
    /// An office background.
    /// </summary>
    DXVA2_VideoLighting_office = DXVA2_VideoLighting_bright + 1,

    /// <summary>
    /// A dim background.
    /// </summary>
    DXVA2_VideoLighting_dim = DXVA2_VideoLighting_office + 1,

    /// <summary>
    /// A dark background.
    /// </summary>
    DXVA2_VideoLighting_dark = DXVA2_VideoLighting_dim + 1
}
