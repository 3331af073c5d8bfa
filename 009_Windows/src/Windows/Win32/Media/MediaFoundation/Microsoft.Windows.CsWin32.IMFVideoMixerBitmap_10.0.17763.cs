/*
 * Declares the COM interface that sets, clears, reads and updates an alpha-blended bitmap mixed
 * over video. SetAlphaBitmap takes its struct by in reference. The parameter calls read or write a
 * struct through a caller-supplied pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::System.Runtime.CompilerServices;
using EventRegistrationToken = WinRT.EventRegistrationToken;
using WinRT;
#pragma warning disable 649
#pragma warning disable 169
#nullable enable
namespace Windows.Win32.Media.MediaFoundation
{
    [ComImport, Guid("814C7B20-0FDB-4EEC-AF8F-F957C8F69EDC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoMixerBitmap
    {
        void SetAlphaBitmap(in MFVideoAlphaBitmap pBmpParms);
        void ClearAlphaBitmap();
        unsafe void UpdateAlphaBitmapParameters(MFVideoAlphaBitmapParams* pBmpParms);
        unsafe void GetAlphaBitmapParameters(MFVideoAlphaBitmapParams* pBmpParms);
    }
}
