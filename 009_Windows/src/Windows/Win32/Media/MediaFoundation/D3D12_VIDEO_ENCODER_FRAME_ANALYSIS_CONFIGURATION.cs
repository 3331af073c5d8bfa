/*
 * Pairs a switch and a power-of-two downscale setting for frame analysis with the per-frame data
 * it uses: a downscaled frame resource, its subresource, and the downscaled reference frames.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;


namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_FRAME_ANALYSIS_CONFIGURATION
{
    public BOOL Enabled;
    public uint Pow2DownscaleFactor;
}

[StructLayout(LayoutKind.Sequential)]
public struct D3D12_VIDEO_ENCODER_FRAME_ANALYSIS
{
    public Windows.Win32.Graphics.Direct3D12.ID3D12Resource pDownscaledFrame;
    public ulong Subresource;
    public D3D12_VIDEO_ENCODE_REFERENCE_FRAMES DownscaledReferences;
}
