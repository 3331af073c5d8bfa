/*
 * Declares the WinRT interface, fixed by its GUID, behind usage-activity event arguments: two
 * flags about other apps' use of the capture engine and a read-only list of process IDs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using WinRT;
using WinRT.Interop;

namespace Obvoto.MFComponents.MediaCapture
{
    [global::WinRT.WindowsRuntimeTypeAttribute("Obvoto.MFComponents")]
    [System.Runtime.InteropServices.Guid("20A3A70F-5C85-5859-BB7A-80F2F93A05AD")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IMediaCaptureEngineUsageActivityChangedEventArgs))]
    internal interface IMediaCaptureEngineUsageActivityChangedEventArgs
    {
        bool IsInExclusiveUseByOtherApp { get; }
        bool IsStreamingInOtherApp { get; }
        global::System.Collections.Generic.IReadOnlyList<uint> ProcessIdsUsing { get; }
    }
}
