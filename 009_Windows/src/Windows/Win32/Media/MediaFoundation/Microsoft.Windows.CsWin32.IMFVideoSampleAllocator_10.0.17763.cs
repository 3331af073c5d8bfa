/*
 * Declares the COM interface that hands out video samples from an allocator. A caller supplies a
 * DirectX manager, initializes with a requested frame count and a media type, and then calls
 * AllocateSample. The declaration order is the vtable order, which the capture allocator repeats.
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
    [ComImport, Guid("86CBC910-E533-4751-8E3B-F19B5B806A03"), SupportedOSPlatform("windows6.0.6000"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoSampleAllocator
    {
        void SetDirectXManager([MarshalAs(UnmanagedType.IUnknown)] object? pManager);
        void UninitializeSampleAllocator();
        void InitializeSampleAllocator(uint cRequestedFrames, IMFMediaType? pMediaType);
        /// <summary>
        /// The sample comes back through out and is typed nullable. A failing HRESULT is raised as
        /// an exception.
        /// </summary>
        void AllocateSample(out IMFSample? ppSample);
    }
}
