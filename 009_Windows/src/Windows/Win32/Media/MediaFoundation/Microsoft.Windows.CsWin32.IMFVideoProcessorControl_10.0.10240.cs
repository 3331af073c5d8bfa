/*
 * Declares the COM interface that sets a video processor's border color, source and destination
 * rectangles, mirroring, rotation and constriction size. The pointer parameters are marked
 * Optional, so null can be passed where no value is given. Each call returns nothing, and failures
 * are raised as exceptions.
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
    [ComImport, Guid("A3F675D5-6119-4F7F-A100-1D8B280F0EFB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows8.0")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoProcessorControl
    {
        unsafe void SetBorderColor([Optional] MFARGB* pBorderColor);
        unsafe void SetSourceRectangle([Optional] RECT* pSrcRect);
        unsafe void SetDestinationRectangle([Optional] RECT* pDstRect);
        void SetMirror(MF_VIDEO_PROCESSOR_MIRROR eMirror);
        void SetRotation(MF_VIDEO_PROCESSOR_ROTATION eRotation);
        unsafe void SetConstrictionSize([Optional] SIZE* pConstrictionSize);
    }
}
