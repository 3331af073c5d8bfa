/*
 * Declares the COM interface for a capture sample allocator that extends the plain video sample
 * allocator. .NET interop does not carry base interface slots into a derived ComImport interface.
 * For that reason the four base methods are redeclared first, in base order, and only
 * InitializeCaptureSampleAllocator is new. Moving any of them would shift every vtable slot after
 * it.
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
    [ComImport, Guid("725B77C7-CA9F-4FE5-9D72-9946BF9B3C70"), SupportedOSPlatform("windows10.0.19041"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public interface IMFVideoCaptureSampleAllocator : IMFVideoSampleAllocator
    {
        void SetDirectXManager([MarshalAs(UnmanagedType.IUnknown)] object? pManager);
        void UninitializeSampleAllocator();
        void InitializeSampleAllocator(uint cRequestedFrames, IMFMediaType? pMediaType);
        void AllocateSample(out IMFSample? ppSample);
        /// <summary>
        /// pAttributes is marked Optional and may be passed as null.
        /// </summary>
        void InitializeCaptureSampleAllocator(uint cbSampleSize, uint cbCaptureMetadataSize, uint cbAlignment, uint cMinimumSamples, [Optional] IMFAttributes? pAttributes, IMFMediaType? pMediaType);
    }
}
