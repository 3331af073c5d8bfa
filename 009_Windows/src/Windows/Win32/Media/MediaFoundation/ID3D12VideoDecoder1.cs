/*
 * Declares a COM decoder interface that keeps every ID3D12VideoDecoder slot in order and appends
 * GetProtectedResourceSession. The SupportedOSPlatform attribute makes the platform analyzer warn
 * when code targeting an older Windows build calls its members without checking the OS version.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.Versioning.SupportedOSPlatform("windows10.0.19041")]
[global::System.Runtime.InteropServices.Guid("79A2E5FB-CCD2-469A-9FDE-195D10951F7E")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial interface ID3D12VideoDecoder1 : ID3D12VideoDecoder, Windows.Win32.Graphics.Direct3D12.ID3D12Pageable, Windows.Win32.Graphics.Direct3D12.ID3D12DeviceChild, Windows.Win32.Graphics.Direct3D12.ID3D12Object
{
    unsafe new void GetPrivateData(global::System.Guid* guid, ref uint pDataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateData(global::System.Guid* guid, uint DataSize, [global::System.Runtime.InteropServices.Optional] void* pData);

    unsafe new void SetPrivateDataInterface(global::System.Guid* guid, [global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pData);

    new void SetName(Windows.Win32.Foundation.PCWSTR Name);

    unsafe new void GetDevice(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] out void* ppvDevice);

    /// <summary>
    /// Pass a local's address, for example D3D12_VIDEO_DECODER_DESC d;
    /// GetDesc_StructReturn(&amp;d), and then read d.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    unsafe new Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC* GetDesc_StructReturn(Windows.Win32.Media.MediaFoundation.D3D12_VIDEO_DECODER_DESC* __retVal);

    /// <summary>
    /// riid picks the session interface to return. A failing HRESULT throws, and the caller owns
    /// the reference held by the returned raw pointer.
    /// </summary>
    unsafe void GetProtectedResourceSession(global::System.Guid* riid, [global::System.Runtime.InteropServices.Optional] out void* ppProtectedSession);
}
