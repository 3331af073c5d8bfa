/*
 * Declares the COM interface of a created DXVA2 video decoder. It hands back the service that made
 * it and its creation settings, exposes per-type native buffers, and brackets decoding work with
 * BeginFrame, Execute and EndFrame. The buffers are raw native memory reached through pointers,
 * not marshalled arrays, and every query result is written through caller-supplied storage.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("F2B0810A-FD00-43C9-918C-DF94E2D8EF7D")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IDirectXVideoDecoder
{
    void GetVideoDecoderService(out IDirectXVideoDecoderService ppService);

    /// <summary>
    /// Any of the pointers may be null to skip that value; the count pointer at parameter index 4
    /// sizes the surface array.
    /// </summary>
    unsafe void GetCreationParameters(
        [global::System.Runtime.InteropServices.Optional] global::System.Guid* pDeviceGuid,
        [global::System.Runtime.InteropServices.Optional] DXVA2_VideoDesc* pVideoDesc,
        [global::System.Runtime.InteropServices.Optional] DXVA2_ConfigPictureDecode* pConfig,
        [global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 4)] global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9[][] pDecoderRenderTargets,
        [global::System.Runtime.InteropServices.Optional] uint* pNumSurfaces);

    /// <summary>
    /// The enum crosses as a 32-bit unsigned value, while ReleaseBuffer takes a plain uint, so
    /// callers cast the same type to release it. The buffer's address is written through ppBuffer
    /// and its size in bytes to pBufferSize.
    /// </summary>
    unsafe void GetBuffer(
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] DXVA2_BufferfType BufferType,
        void** ppBuffer,
        out uint pBufferSize);

    void ReleaseBuffer(uint BufferType);

    unsafe void BeginFrame(
        global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pRenderTarget,
        [global::System.Runtime.InteropServices.Optional] void* pvPVPData);

    /// <summary>
    /// pHandleComplete may be null.
    /// </summary>
    unsafe void EndFrame([global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.HANDLE* pHandleComplete);

    unsafe void Execute(DXVA2_DecodeExecuteParams* pExecuteParams);
}
