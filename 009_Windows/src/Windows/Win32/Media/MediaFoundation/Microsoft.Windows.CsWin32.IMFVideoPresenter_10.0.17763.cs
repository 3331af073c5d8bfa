/*
 * Declares the COM interface of a video presenter, which receives clock state changes and messages
 * and reports its current media type. .NET interop does not carry base slots, so the five clock
 * methods of the base sink are redeclared first, in base order. Clock times are in 100-nanosecond
 * units.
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
    [ComImport, Guid("29AFF080-182A-4A5D-AF3B-448F3A6346CB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoPresenter : IMFClockStateSink
    {
        void OnClockStart(long hnsSystemTime, long llClockStartOffset);
        void OnClockStop(long hnsSystemTime);
        void OnClockPause(long hnsSystemTime);
        void OnClockRestart(long hnsSystemTime);
        void OnClockSetRate(long hnsSystemTime, float flRate);
        void ProcessMessage(MFVP_MESSAGE_TYPE eMessage, nuint ulParam);
        void GetCurrentMediaType(out IMFVideoMediaType? ppMediaType);
    }
}
