using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("F019AC49-F838-4A95-9B17-579437C8F513")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface ID3D12VideoDevice2 : ID3D12VideoDevice1, ID3D12VideoDevice
{
    new unsafe void CheckFeatureSupport(D3D12_FEATURE_VIDEO FeatureVideo, void* pFeatureSupportData, uint FeatureSupportDataSize);


    new unsafe void CreateVideoDecoder(D3D12_VIDEO_DECODER_DESC* pDesc, Guid* riid, out void* ppVideoDecoder);


    new unsafe void CreateVideoDecoderHeap(D3D12_VIDEO_DECODER_HEAP_DESC* pVideoDecoderHeapDesc, Guid* riid, out void* ppVideoDecoderHeap);


    new unsafe void CreateVideoProcessor(uint NodeMask, D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* pOutputStreamDesc, uint NumInputStreamDescs, D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescs, Guid* riid, out void* ppVideoProcessor);


    new unsafe void CreateVideoMotionEstimator(D3D12_VIDEO_MOTION_ESTIMATOR_DESC* pDesc, [Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, Guid* riid, out void* ppVideoMotionEstimator);


    new unsafe void CreateVideoMotionVectorHeap(D3D12_VIDEO_MOTION_VECTOR_HEAP_DESC* pDesc, [Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, Guid* riid, out void* ppVideoMotionVectorHeap);


    unsafe void CreateVideoDecoder1(D3D12_VIDEO_DECODER_DESC* pDesc, [Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, Guid* riid, out void* ppVideoDecoder);


    unsafe void CreateVideoDecoderHeap1(D3D12_VIDEO_DECODER_HEAP_DESC* pVideoDecoderHeapDesc, [Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, Guid* riid, out void* ppVideoDecoderHeap);


    unsafe void CreateVideoProcessor1(uint NodeMask, D3D12_VIDEO_PROCESS_OUTPUT_STREAM_DESC* pOutputStreamDesc, uint NumInputStreamDescs, D3D12_VIDEO_PROCESS_INPUT_STREAM_DESC* pInputStreamDescs, [Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, Guid* riid, out void* ppVideoProcessor);


    unsafe void CreateVideoExtensionCommand(D3D12_VIDEO_EXTENSION_COMMAND_DESC* pDesc, void* pCreationParameters, nuint CreationParametersDataSizeInBytes, [Optional] Windows.Win32.Graphics.Direct3D12.ID3D12ProtectedResourceSession pProtectedResourceSession, Guid* riid, out void* ppVideoExtensionCommand);


    unsafe void ExecuteExtensionCommand(ID3D12VideoExtensionCommand pExtensionCommand, void* pExecutionParameters, nuint ExecutionParametersSizeInBytes, void* pOutputData, nuint OutputDataSizeInBytes);
}
