/*
 * Declares the COM interface that places each mixer input stream by its Z order and its output
 * rectangle in normalized coordinates. A stream ID selects the input. A rectangle from 0,0 to 1,1
 * covers the whole output, and 0,0 to 0.5,0.5 covers the top-left quarter.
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
    [ComImport, Guid("A5C6C53F-C202-4AA5-9695-175BA8C508A5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoMixerControl
    {
        void SetStreamZOrder(uint dwStreamID, uint dwZ);
        void GetStreamZOrder(uint dwStreamID, out uint pdwZ);
        unsafe void SetStreamOutputRect(uint dwStreamID, MFVideoNormalizedRect* pnrcOutput);
        unsafe void GetStreamOutputRect(uint dwStreamID, MFVideoNormalizedRect* pnrcOutput);
    }
}
