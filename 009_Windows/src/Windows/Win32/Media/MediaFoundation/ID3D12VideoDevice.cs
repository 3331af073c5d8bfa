/*
 * Declares the COM entry point that checks video feature support and creates decoders, decoder
 * heaps and video processors. It has no base interface beyond IUnknown, so its slots start right
 * after the three IUnknown methods. Each create call returns a raw pointer for the interface named
 * by riid.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.Guid("1F052807-0B46-4ACC-8A89-364F793718A4")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial interface ID3D12VideoDevice
{
    /// <summary>
    /// pFeatureSupportData and FeatureSupportDataSize describe one caller-owned buffer. A size
    /// larger than the buffer lets the native side touch memory past it.
    /// </summary>
    unsafe void CheckFeatureSupport(Windows.Win32.Media.MediaFoundation.D3D12_FEATURE_VIDEO FeatureVideo, void* pFeatureSupportData, uint FeatureSupportDataSize);

    unsafe void CreateVideoDecoder(Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC* pDesc, global::System.Guid* riid, out void* ppVideoDecoder);

    unsafe void CreateVideoDecoderHeap(Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_HEAP_DESC* pVideoDecoderHeapDesc, global::System.Guid* riid, out void* ppVideoDecoderHeap);

    /// <summary>
    /// NumInputStreamDescs counts the structs at pInputStreamDescs, for example 2 for a two-element
    /// block.
    /// </summary>
    unsafe void CreateVideoProcessor(uint NodeMask, Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* pOutputStreamDesc, uint NumInputStreamDescs, Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescs, global::System.Guid* riid, out void* ppVideoProcessor);
}
