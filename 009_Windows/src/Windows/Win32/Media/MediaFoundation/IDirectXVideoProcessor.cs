/*
 * Declares the COM interface of a created DXVA2 video processor. It reports the service and
 * parameters it was made with, its capabilities and value ranges, and composes samples onto a
 * render target through VideoProcessBlt. The query methods write their results through
 * caller-supplied struct pointers.
 */
#pragma warning disable CA1806, CA1812, CA1813, CS1591, CS8981, IDE0079, IDE1006, SYSLIB1054

namespace Windows.Win32.Media.MediaFoundation;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("8C3A39F0-916E-4690-804F-4C8001355D25")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IDirectXVideoProcessor
{
    void GetVideoProcessorService(out IDirectXVideoProcessorService ppService);

    /// <summary>
    /// Any of the four pointers may be null to skip that value.
    /// </summary>
    unsafe void GetCreationParameters(
        [global::System.Runtime.InteropServices.Optional] global::System.Guid* pDeviceGuid,
        [global::System.Runtime.InteropServices.Optional] DXVA2_VideoDesc* pVideoDesc,
        [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pRenderTargetFormat,
        [global::System.Runtime.InteropServices.Optional] uint* pMaxNumSubStreams);

    unsafe void GetVideoProcessorCaps(DXVA2_VideoProcessorCaps* pCaps);

    unsafe void GetProcAmpRange(
        uint ProcAmpCap,
        DXVA2_ValueRange* pRange);

    unsafe void GetFilterPropertyRange(
        uint FilterSetting,
        DXVA2_ValueRange* pRange);

    /// <summary>
    /// pSamples is marshalled as a C array, while NumSamples is a separate argument read by the
    /// native side, so it must equal pSamples.Length. pHandleComplete may be null.
    /// </summary>
    unsafe void VideoProcessBlt(
        global::Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pRenderTarget,
        DXVA2_VideoProcessBltParams* pBltParams,
        [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 3)] DXVA2_VideoSample[] pSamples,
        uint NumSamples,
        [global::System.Runtime.InteropServices.Optional] global::Windows.Win32.Foundation.HANDLE* pHandleComplete);
}
