/*
 * Declares the video processor control interface that adds natural output type, spherical video
 * and output device settings. The nine methods shared with its bases are redeclared first, in
 * their native order, and the four new ones follow. Reordering any of them shifts the vtable.
 */
using System;
using System.Runtime.InteropServices;
using global::Windows.Win32.Foundation;
using global::System.Runtime.CompilerServices;
using EventRegistrationToken = WinRT.EventRegistrationToken;
using WinRT;
#pragma warning disable 649
#pragma warning disable 169
#nullable enable
namespace Windows.Win32.Media.MediaFoundation
{
    [ComImport, Guid("2424B3F2-EB23-40F1-91AA-74BDDEEA0883"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoProcessorControl3 : IMFVideoProcessorControl2, IMFVideoProcessorControl
    {
        unsafe void SetBorderColor([Optional] MFARGB* pBorderColor);
        unsafe void SetSourceRectangle([Optional] RECT* pSrcRect);
        unsafe void SetDestinationRectangle([Optional] RECT* pDstRect);
        void SetMirror(MF_VIDEO_PROCESSOR_MIRROR eMirror);
        void SetRotation(MF_VIDEO_PROCESSOR_ROTATION eRotation);
        unsafe void SetConstrictionSize([Optional] SIZE* pConstrictionSize);
        void SetRotationOverride(uint uiRotation);
        void EnableHardwareEffects(BOOL fEnabled);
        void GetSupportedHardwareEffects(out uint puiSupport);
        void GetNaturalOutputType(out IMFMediaType? ppType);
        /// <summary>
        /// BOOL is the 32-bit Win32 boolean, passed with the format and projection mode.
        /// </summary>
        void EnableSphericalVideoProcessing(BOOL fEnable, MFVideoSphericalFormat eFormat, MFVideoSphericalProjectionMode eProjectionMode);
        void SetSphericalVideoProperties(float X, float Y, float Z, float W, float fieldOfView);
        /// <summary>
        /// pOutputDevice is marshaled as IUnknown and may be null.
        /// </summary>
        void SetOutputDevice([MarshalAs(UnmanagedType.IUnknown)] object? pOutputDevice);
    }
}
