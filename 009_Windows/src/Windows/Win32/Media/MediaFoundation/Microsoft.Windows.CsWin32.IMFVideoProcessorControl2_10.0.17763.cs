/*
 * Declares the video processor control interface that adds rotation override and hardware-effect
 * switches to the base settings. The six base methods come first, in base order, because .NET
 * interop needs them redeclared to keep vtable slots aligned.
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
    [ComImport, Guid("BDE633D3-E1DC-4A7F-A693-BBAE399C4A20"), SupportedOSPlatform("windows10.0.10240"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoProcessorControl2 : IMFVideoProcessorControl
    {
        /// <summary>
        /// Optional pointer arguments may be null. When a struct is given, it must stay valid for
        /// the call.
        /// </summary>
        unsafe void SetBorderColor([Optional] MFARGB* pBorderColor);
        unsafe void SetSourceRectangle([Optional] RECT* pSrcRect);
        unsafe void SetDestinationRectangle([Optional] RECT* pDstRect);
        void SetMirror(MF_VIDEO_PROCESSOR_MIRROR eMirror);
        void SetRotation(MF_VIDEO_PROCESSOR_ROTATION eRotation);
        unsafe void SetConstrictionSize([Optional] SIZE* pConstrictionSize);
        void SetRotationOverride(uint uiRotation);
        void EnableHardwareEffects(BOOL fEnabled);
        /// <summary>
        /// puiSupport receives a flag set of supported effects.
        /// </summary>
        void GetSupportedHardwareEffects(out uint puiSupport);
    }
}
