/*
 * Declares the COM interface for choosing a video processing mode and tuning its ProcAmp,
 * filtering and background color values. Modes are identified by GUID. Query the modes, pick one
 * and read its caps. Then read ranges before setting values, so the values stay inside the
 * reported bounds.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::Windows.Win32.Foundation;
using global::System.Runtime.CompilerServices;
using EventRegistrationToken = WinRT.EventRegistrationToken;
using WinRT;
#pragma warning disable 649
#pragma warning disable 169
#nullable enable
namespace Windows.Win32.Media.MediaFoundation
{
    [ComImport, Guid("6AB0000C-FECE-4D1F-A2AC-A9573530656E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoProcessor
    {
        /// <summary>
        /// lpdwNumProcessingModes receives the number of GUIDs, and the callee allocates the GUID
        /// array. The caller frees that array with CoTaskMemFree.
        /// </summary>
        unsafe void GetAvailableVideoProcessorModes(ref uint lpdwNumProcessingModes, Guid** ppVideoProcessingModes);
        unsafe void GetVideoProcessorCaps(Guid* lpVideoProcessorMode, DXVA2_VideoProcessorCaps* lpVideoProcessorCaps);
        unsafe void GetVideoProcessorMode(Guid* lpMode);
        unsafe void SetVideoProcessorMode(Guid* lpMode);
        unsafe void GetProcAmpRange(uint dwProperty, DXVA2_ValueRange* pPropRange);
        unsafe void GetProcAmpValues(uint dwFlags, DXVA2_ProcAmpValues* Values);
        unsafe void SetProcAmpValues(uint dwFlags, DXVA2_ProcAmpValues* pValues);
        unsafe void GetFilteringRange(uint dwProperty, DXVA2_ValueRange* pPropRange);
        unsafe void GetFilteringValue(uint dwProperty, DXVA2_Fixed32* pValue);
        unsafe void SetFilteringValue(uint dwProperty, DXVA2_Fixed32* pValue);
        unsafe void GetBackgroundColor(COLORREF* lpClrBkg);
        void SetBackgroundColor(COLORREF ClrBkg);
    }
}
