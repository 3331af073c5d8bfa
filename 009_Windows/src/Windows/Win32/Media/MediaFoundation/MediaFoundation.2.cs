/*
 * Declares COM interfaces through which managed code calls native Windows media components: the
 * DXVA2 video processor service and the processors it creates, renderer filter and stream control,
 * a file client and file I/O pair, two-dimensional media buffers, and the ASF content info,
 * indexer, multiplexer, splitter, profile, mutual exclusion and stream configuration. Each
 * interface is bound to a native vtable by the order of its declared methods. Derived interfaces
 * redeclare inherited methods with new ahead of their own, so the slots line up with the native
 * layout. Methods without PreserveSig turn a failing HRESULT into an exception. ASF work centres
 * on IMFASFContentInfo, which the indexer, multiplexer and splitter take in Initialize, and which
 * leads through IMFASFProfile to per-stream IMFASFStreamConfig objects.
 */
#pragma warning disable
namespace Windows.Win32.Media.MediaFoundation
{
    using global::System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Enumerates and creates video processors on top of the surface-creating base service. The
    /// queries take the same device GUID, video description and render-target format that
    /// CreateVideoProcessor takes, so a caller can pick each value from a list an earlier query
    /// returned: a device from GetVideoProcessorDeviceGuids, then a format from
    /// GetVideoProcessorRenderTargets. Declaration order fixes the vtable slots, so members must
    /// not be reordered or removed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("FC51A552-D5E7-11D9-AF55-00054E43FF02")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IDirectXVideoProcessorService : IDirectXVideoAccelerationService
    {
        
        /// <summary>
        /// Redeclared with new so its slot comes before this interface's own methods; for a
        /// ComImport interface the base declaration alone does not place inherited members in the
        /// derived vtable. DxvaType is marshalled as a four-byte unsigned value, and pSharedHandle
        /// may be null when no shared handle is wanted.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void CreateSurface(
                    uint Width, 
                    uint Height, 
                    uint BackBuffers, 
                    Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, 
                    Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, 
                    uint Usage, 
                    [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U4)] 
                    DXVA2_VideoRenderTargetType DxvaType, 
                    out Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] Windows.Win32.Foundation.HANDLE* pSharedHandle);
        
        /// <summary>
        /// Also redeclared to keep the inherited slot order. pCallbacks is an untyped pointer, so
        /// the marshaller does no checking; the caller decides what it points at and keeps that
        /// memory valid for the call.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void RegisterVideoProcessorSoftwareDevice(
                    void* pCallbacks);
        
        /// <summary>
        /// The device list comes back through pGuids as a pointer the callee writes, with pCount
        /// holding how many GUIDs it holds, so the caller reads entries 0 to pCount - 1 from that
        /// pointer instead of passing a buffer in; a count of 3 means three consecutive Guid
        /// values.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetVideoProcessorDeviceGuids(
                    DXVA2_VideoDesc* pVideoDesc, 
                    out uint pCount, 
                    global::System.Guid** pGuids);
        
        /// <summary>
        /// Takes one device GUID, such as one from GetVideoProcessorDeviceGuids, and returns the
        /// render-target formats for that device and description in the same callee-written
        /// pointer-plus-count shape, here as D3DFORMAT values.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetVideoProcessorRenderTargets(
                    global::System.Guid* VideoProcDeviceGuid, 
                    DXVA2_VideoDesc* pVideoDesc, 
                    out uint pCount, 
                    Windows.Win32.Graphics.Direct3D9.D3DFORMAT** pFormats);
        
        /// <summary>
        /// Narrows the query one step further: for a chosen device and render-target format it
        /// lists the substream formats, again as a pointer written by the callee and a count.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetVideoProcessorSubStreamFormats(
                    global::System.Guid* VideoProcDeviceGuid, 
                    DXVA2_VideoDesc* pVideoDesc, 
                    Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat, 
                    out uint pCount, 
                    Windows.Win32.Graphics.Direct3D9.D3DFORMAT** pFormats);
        
        /// <summary>
        /// Unlike the list queries, the result goes into caller storage: pCaps must point at a live
        /// DXVA2_VideoProcessorCaps that the callee fills.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetVideoProcessorCaps(
                    global::System.Guid* VideoProcDeviceGuid, 
                    DXVA2_VideoDesc* pVideoDesc, 
                    Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat, 
                    DXVA2_VideoProcessorCaps* pCaps);
        
        /// <summary>
        /// ProcAmpCap selects which adjustment to query and pRange receives its range in caller
        /// storage; GetFilterPropertyRange has the same shape but its selector names a filter
        /// setting.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetProcAmpRange(
                    global::System.Guid* VideoProcDeviceGuid, 
                    DXVA2_VideoDesc* pVideoDesc, 
                    Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat, 
                    uint ProcAmpCap, 
                    DXVA2_ValueRange* pRange);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetFilterPropertyRange(
                    global::System.Guid* VideoProcDeviceGuid, 
                    DXVA2_VideoDesc* pVideoDesc, 
                    Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat, 
                    uint FilterSetting, 
                    DXVA2_ValueRange* pRange);
        
        /// <summary>
        /// MaxNumSubStreams bounds the number of substreams the processor is created for. A failing
        /// HRESULT surfaces as an exception, so on failure the caller never sees a value in
        /// ppVidProcess.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void CreateVideoProcessor(
                    global::System.Guid* VideoProcDeviceGuid, 
                    DXVA2_VideoDesc* pVideoDesc, 
                    Windows.Win32.Graphics.Direct3D9.D3DFORMAT RenderTargetFormat, 
                    uint MaxNumSubStreams, 
                    out IDirectXVideoProcessor ppVidProcess);
    }
    
    /// <summary>
    /// A processor made by CreateVideoProcessor. It can hand back the service that made it and
    /// report its creation parameters. It answers the capability and range queries without the
    /// device GUID, description and format being repeated. VideoProcessBlt composes samples onto a
    /// Direct3D 9 surface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("8C3A39F0-916E-4690-804F-4C8001355D25")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IDirectXVideoProcessor
    {
        
        /// <summary>
        /// Returns the service as a runtime callable wrapper; since the service also creates
        /// processors, the two interfaces can reach each other, and each reference obtained is
        /// released on its own.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetVideoProcessorService(
                    out IDirectXVideoProcessorService ppService);
        
        /// <summary>
        /// Every parameter is optional: pass null for any creation value not needed and only supply
        /// pointers for the ones to be read.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetCreationParameters(
                    [global::System.Runtime.InteropServices.OptionalAttribute()] global::System.Guid* pDeviceGuid, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] DXVA2_VideoDesc* pVideoDesc, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pRenderTargetFormat, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] uint* pMaxNumSubStreams);
        
        /// <summary>
        /// Same capability structure as the service query, but the device, description and format
        /// come from the processor's own creation parameters.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetVideoProcessorCaps(
                    DXVA2_VideoProcessorCaps* pCaps);
        
        /// <summary>
        /// ProcAmpCap selects the adjustment as in the service's version; the device, description
        /// and format come from the processor itself.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetProcAmpRange(
                    uint ProcAmpCap, 
                    DXVA2_ValueRange* pRange);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetFilterPropertyRange(
                    uint FilterSetting, 
                    DXVA2_ValueRange* pRange);
        
        /// <summary>
        /// SizeParamIndex=3 counts parameters from zero (pRenderTarget 0, pBltParams 1, pSamples 2,
        /// NumSamples 3), so NumSamples tells the marshaller how many DXVA2_VideoSample elements to
        /// pass; with an array of 4 samples NumSamples is 4. pHandleComplete may be null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void VideoProcessBlt(
                    Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pRenderTarget, 
                    DXVA2_VideoProcessBltParams* pBltParams, 
                    [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=3)] 
                    DXVA2_VideoSample[] pSamples, 
                    uint NumSamples, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] Windows.Win32.Foundation.HANDLE* pHandleComplete);
    }
    
    /// <summary>
    /// Adds a preference-flags word to the renderer filter's stream-count configuration. The base
    /// stream-count methods are redeclared first, so they keep their slots ahead of SetConfigPrefs
    /// and GetConfigPrefs in this vtable.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("AEA36028-796D-454F-BEEE-B48071E24304")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.1")]
    public interface IEVRFilterConfigEx : IEVRFilterConfig
    {
        
        /// <summary>
        /// Redeclared with new in the same order as in IEVRFilterConfig so slot positions match the
        /// base interface.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void SetNumberOfStreams(
                    uint dwMaxStreams);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void GetNumberOfStreams(
                    out uint pdwMaxStreams);
        
        /// <summary>
        /// dwConfigFlags is a raw 32-bit bit mask with no enum type; GetConfigPrefs reads the flags
        /// word back through an out parameter.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetConfigPrefs(
                    uint dwConfigFlags);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetConfigPrefs(
                    out uint pdwConfigFlags);
    }
    
    /// <summary>
    /// Sets and reads one stream count on the renderer filter; SetNumberOfStreams takes the maximum
    /// and GetNumberOfStreams reports it through an out parameter.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("83E91E85-82C1-4EA7-801D-85DC50B75086")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IEVRFilterConfig
    {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetNumberOfStreams(
                    uint dwMaxStreams);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetNumberOfStreams(
                    out uint pdwMaxStreams);
    }
    
    /// <summary>
    /// Switches one stream's active state. BOOL is the 32-bit Win32 boolean, so the value passed
    /// and the value written back are four bytes wide, not a one-byte bool.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("D0CFE38B-93E7-4772-8957-0400C49A4485")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IEVRVideoStreamControl
    {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetStreamActiveState(
                    Windows.Win32.Foundation.BOOL fActive);
        
        /// <summary>
        /// lpfActive must point at a BOOL in caller storage; the callee writes the state through
        /// it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetStreamActiveState(
                    Windows.Win32.Foundation.BOOL* lpfActive);
    }
    
    /// <summary>
    /// Queries and controls trusted video mode on the renderer. The two queries write BOOL results
    /// through pointers into caller storage, while SetConstriction and DisableImageExport take
    /// plain values and report failure only as an exception.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("83A4CE40-7710-494B-A893-A472049AF630")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IEVRTrustedVideoPlugin
    {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void IsInTrustedVideoMode(
                    Windows.Win32.Foundation.BOOL* pYes);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void CanConstrict(
                    Windows.Win32.Foundation.BOOL* pYes);
        
        /// <summary>
        /// dwKPix passes through unchanged as a 32-bit unsigned value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetConstriction(
                    uint dwKPix);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void DisableImageExport(
                    Windows.Win32.Foundation.BOOL bDisable);
    }
    
    /// <summary>
    /// An object that reports its on-disk size and saves or loads itself through a caller-supplied
    /// IFileIo, which supplies the byte access and positioning.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("BFCCD196-1244-4840-AB44-480975C4FFE4")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileClient
    {
        
        /// <summary>
        /// pqwSize is ref, so C# requires it to be assigned before the call even though the callee
        /// writes the size into it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetObjectDiskSize(
                    ref ulong pqwSize);
        
        /// <summary>
        /// IFileIo.Initialize is the only member that takes a file name and access mode, so the
        /// IFileIo passed here is opened through it beforehand; Read takes an IFileIo the same way.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Write(
                    IFileIo pFio);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Read(
                    IFileIo pFio);
    }
    
    /// <summary>
    /// Byte-level file access: Initialize opens a named file with an access mode and an open mode,
    /// and the length, position, read, write and seek members then act on it until Close. Lengths
    /// and positions are 64-bit unsigned values.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("11993196-1244-4840-AB44-480975C4FFE4")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IFileIo
    {
        
        /// <summary>
        /// pwszFileName is a PCWSTR, a raw pointer to a null-terminated UTF-16 string, so the
        /// caller pins or allocates the characters and keeps them valid for the call.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Initialize(
                    FILE_ACCESSMODE eAccessMode, 
                    FILE_OPENMODE eOpenMode, 
                    Windows.Win32.Foundation.PCWSTR pwszFileName);
        
        /// <summary>
        /// pqwLength is ref, so it must be initialized before the call even though the callee
        /// overwrites it.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetLength(
                    ref ulong pqwLength);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetLength(
                    ulong qwLength);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetCurrentPosition(
                    ref ulong pqwPosition);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetCurrentPosition(
                    ulong qwPosition);
        
        /// <summary>
        /// pbEndOfStream must point at a 32-bit BOOL that the callee fills.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void IsEndOfStream(
                    Windows.Win32.Foundation.BOOL* pbEndOfStream);
        
        /// <summary>
        /// pbt is passed by reference to one byte, so the native side treats its address as the
        /// start of a buffer of ul bytes: pass ref buffer[0] with ul no larger than buffer.Length.
        /// pulRead receives the count actually read, which may be fewer than ul; asking for 4096
        /// with 1000 bytes left could report 1000.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Read(
                    ref byte pbt, 
                    uint ul, 
                    ref uint pulRead);
        
        /// <summary>
        /// Same buffer convention as Read: pass ref buffer[0] and the byte count in ul; pulWritten
        /// reports the count written and, being ref, is initialized before the call.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Write(
                    ref byte pbt, 
                    uint ul, 
                    ref uint pulWritten);
        
        /// <summary>
        /// eSeekOrigin chooses the base for qwSeekOffset, a 64-bit unsigned offset; dwSeekFlags
        /// passes through as raw bits, and pqwCurrentPosition receives the resulting position and
        /// must be initialized first because it is ref.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Seek(
                    SEEK_ORIGIN eSeekOrigin, 
                    ulong qwSeekOffset, 
                    uint dwSeekFlags, 
                    ref ulong pqwCurrentPosition);
        
        /// <summary>
        /// Pairs with Initialize and ends use of the opened file.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Close();
    }
    
    /// <summary>
    /// Direct access to a media buffer laid out as rows. Lock2D returns the address of the first
    /// row and a signed pitch and is balanced by Unlock2D. The contiguous methods move data between
    /// this row layout and a packed byte array whose size GetContiguousLength reports.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("7DC9D5F9-9ED9-44EC-9BBF-0600BB589FBB")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IMF2DBuffer
    {
        
        /// <summary>
        /// Row n starts at scanline0 + n * pitch. Pitch is signed, so with a pitch of -7680 row 2
        /// begins 15360 bytes before scanline0; code that walks rows must use the pitch rather than
        /// assume a positive stride. The pointer is used only until the matching Unlock2D.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void Lock2D(
                    byte** ppbScanline0, 
                    out int plPitch);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Unlock2D();
        
        /// <summary>
        /// Reports the same scanline pointer and pitch shape as Lock2D, but has no unlock
        /// counterpart of its own in this interface.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetScanline0AndPitch(
                    byte** pbScanline0, 
                    out int plPitch);
        
        /// <summary>
        /// pfIsContiguous must point at a 32-bit BOOL in caller storage.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void IsContiguousFormat(
                    Windows.Win32.Foundation.BOOL* pfIsContiguous);
        
        /// <summary>
        /// The byte count of the packed layout, which is the size ContiguousCopyTo writes and
        /// ContiguousCopyFrom reads.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetContiguousLength(
                    out uint pcbLength);
        
        /// <summary>
        /// pbDestBuffer is marshalled as the address of a single byte, so pass out array[0] of an
        /// array at least cbDestBuffer long; if GetContiguousLength reports 1228800, allocate that
        /// many bytes and pass 1228800.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void ContiguousCopyTo(
                    out byte pbDestBuffer, 
                    uint cbDestBuffer);
        
        /// <summary>
        /// in byte passes the address of the first source byte without copying anything back; pass
        /// in array[0] with cbSrcBuffer set to the packed length.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void ContiguousCopyFrom(
                    in byte pbSrcBuffer, 
                    uint cbSrcBuffer);
    }
    
    /// <summary>
    /// Adds a lock with explicit flags that also returns the start and length of the underlying
    /// memory, plus a direct copy into another buffer of this type. The inherited IMF2DBuffer
    /// methods are redeclared with new in their original order, so Lock2DSize and Copy2DTo land
    /// after them in the vtable.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("33AE5EA6-4316-436F-8DDD-D73D22F829EC")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
    public interface IMF2DBuffer2 : IMF2DBuffer
    {
        
        /// <summary>
        /// Redeclared in base order; moving any of these redeclarations would shift every later
        /// slot, including Lock2DSize.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void Lock2D(
                    byte** ppbScanline0, 
                    out int plPitch);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void Unlock2D();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetScanline0AndPitch(
                    byte** pbScanline0, 
                    out int plPitch);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void IsContiguousFormat(
                    Windows.Win32.Foundation.BOOL* pfIsContiguous);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void GetContiguousLength(
                    out uint pcbLength);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void ContiguousCopyTo(
                    out byte pbDestBuffer, 
                    uint cbDestBuffer);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void ContiguousCopyFrom(
                    in byte pbSrcBuffer, 
                    uint cbSrcBuffer);
        
        /// <summary>
        /// With a negative pitch scanline0 need not be the lowest address, so ppbBufferStart and
        /// pcbBufferLength give the bounds of the whole block; every row pointer computed from
        /// scanline0 and pitch lies between bufferStart and bufferStart + length. lockFlags selects
        /// the kind of access requested.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void Lock2DSize(
                    MF2DBuffer_LockFlags lockFlags, 
                    byte** ppbScanline0, 
                    out int plPitch, 
                    byte** ppbBufferStart, 
                    out uint pcbBufferLength);
        
        /// <summary>
        /// Copies this buffer's rows into pDestBuffer, which is itself typed as IMF2DBuffer2.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Copy2DTo(
                    IMF2DBuffer2 pDestBuffer);
    }
    
    /// <summary>
    /// Header-level description of ASF content. A reader can size the header with GetHeaderSize,
    /// gather that many bytes and pass them to ParseHeader, then ask for the profile or a
    /// presentation descriptor. A writer can set a profile and produce header bytes with
    /// GenerateHeader. The indexer, multiplexer and splitter each take an instance of this
    /// interface in Initialize.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("B1DCA5CD-D5DA-4451-8E9E-DB5C59914EAD")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IMFASFContentInfo
    {
        
        /// <summary>
        /// pIStartOfContent holds bytes from the start of the content; cbHeaderSize is a 64-bit
        /// count that tells how many header bytes to collect before ParseHeader.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetHeaderSize(
                    IMFMediaBuffer pIStartOfContent, 
                    out ulong cbHeaderSize);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void ParseHeader(
                    IMFMediaBuffer pIHeaderBuffer, 
                    ulong cbOffsetWithinHeader);
        
        /// <summary>
        /// pcbHeader reports the header size as a 32-bit count, while GetHeaderSize reports a
        /// 64-bit one.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GenerateHeader(
                    IMFMediaBuffer pIHeader, 
                    out uint pcbHeader);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetProfile(
                    out IMFASFProfile ppIProfile);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetProfile(
                    IMFASFProfile pIProfile);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GeneratePresentationDescriptor(
                    out IMFPresentationDescriptor ppIPresentationDescriptor);
        
        /// <summary>
        /// wStreamNumber is a 16-bit ASF stream number; the returned store is the shell
        /// IPropertyStore interface.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetEncodingConfigurationPropertyStore(
                    ushort wStreamNumber, 
                    out Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore ppIStore);
    }
    
    /// <summary>
    /// Builds and reads ASF indexes. A writer can Initialize it from content info, ask
    /// GetIndexPosition for an offset, pass packet samples to GenerateIndexEntries, then
    /// CommitIndex and size a buffer from GetIndexWriteSpace for GetCompletedIndex. A reader can
    /// supply index byte streams and use GetSeekPositionForValue to map a value to a data offset.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("53590F48-DC3B-4297-813F-787761AD7B3E")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IMFASFIndexer
    {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetFlags(
                    uint dwFlags);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetFlags(
                    out uint pdwFlags);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Initialize(
                    IMFASFContentInfo pIContentInfo);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetIndexPosition(
                    IMFASFContentInfo pIContentInfo, 
                    out ulong pcbIndexOffset);
        
        /// <summary>
        /// in IMFByteStream passes the address of one interface reference, and cByteStreams tells
        /// the native side how many consecutive references to read from that address; with a count
        /// of 1 a single stream is passed.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetIndexByteStreams(
                    in IMFByteStream ppIByteStreams, 
                    uint cByteStreams);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetIndexByteStreamCount(
                    out uint pcByteStreams);
        
        /// <summary>
        /// pcbIndexDescriptor is in-out: set it to the capacity at pbIndexDescriptor's address
        /// before the call and read the descriptor size from it afterwards. pIndexIdentifier names
        /// the index asked about and pfIsIndexed receives a 32-bit BOOL.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetIndexStatus(
                    ASF_INDEX_IDENTIFIER* pIndexIdentifier, 
                    Windows.Win32.Foundation.BOOL* pfIsIndexed, 
                    out byte pbIndexDescriptor, 
                    ref uint pcbIndexDescriptor);
        
        /// <summary>
        /// Takes the descriptor by the address of its first byte plus its byte count;
        /// fGenerateIndex is a 32-bit BOOL.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetIndexStatus(
                    in byte pbIndexDescriptor, 
                    uint cbIndexDescriptor, 
                    Windows.Win32.Foundation.BOOL fGenerateIndex);
        
        /// <summary>
        /// pvarValue is passed by reference without copy-back. The data offset arrives through the
        /// out parameter, while phnsApproxTime and pdwPayloadNumberOfStreamWithinPacket are ref and
        /// must be initialized before the call.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetSeekPositionForValue(
                    in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT pvarValue, 
                    ASF_INDEX_IDENTIFIER* pIndexIdentifier, 
                    out ulong pcbOffsetWithinData, 
                    ref long phnsApproxTime, 
                    ref uint pdwPayloadNumberOfStreamWithinPacket);
        
        /// <summary>
        /// Takes one packet sample per call, the same IMFSample type that the multiplexer's
        /// GetNextPacket hands out.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GenerateIndexEntries(
                    IMFSample pIASFPacketSample);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void CommitIndex(
                    IMFASFContentInfo pIContentInfo);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetIndexWriteSpace(
                    out ulong pcbIndexWriteSpace);
        
        /// <summary>
        /// cbOffsetWithinIndex is a 64-bit position, so an index can be copied out in pieces, each
        /// filling pIIndexBuffer from a later offset.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetCompletedIndex(
                    IMFMediaBuffer pIIndexBuffer, 
                    ulong cbOffsetWithinIndex);
    }
    
    /// <summary>
    /// Packs stream samples into ASF packets. Initialize it from content info, push samples with
    /// ProcessSample, pull packets with GetNextPacket, and finish with End, which takes the content
    /// info again; GetStatistics reads per-stream figures.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("57BDD80A-9B38-4838-B737-C58F670D7D4F")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IMFASFMultiplexer
    {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Initialize(
                    IMFASFContentInfo pIContentInfo);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetFlags(
                    uint dwFlags);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetFlags(
                    out uint pdwFlags);
        
        /// <summary>
        /// wStreamNumber is the 16-bit ASF stream number from the profile; hnsTimestampAdjust is a
        /// signed 64-bit value, so negative adjustments can be passed.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void ProcessSample(
                    ushort wStreamNumber, 
                    IMFSample pISample, 
                    long hnsTimestampAdjust);
        
        /// <summary>
        /// pdwStatusFlags is a raw 32-bit word rather than the typed ASF_STATUSFLAGS the splitter
        /// uses, so its bits are read as plain integers.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetNextPacket(
                    out uint pdwStatusFlags, 
                    out IMFSample ppIPacket);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Flush();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void End(
                    IMFASFContentInfo pIContentInfo);
        
        /// <summary>
        /// Fills an ASF_MUX_STATISTICS in caller storage for one stream number.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetStatistics(
                    ushort wStreamNumber, 
                    ASF_MUX_STATISTICS* pMuxStats);
        
        /// <summary>
        /// msSyncTolerance passes through as a 32-bit unsigned value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetSyncTolerance(
                    uint msSyncTolerance);
    }
    
    /// <summary>
    /// One set of ASF streams organised as numbered records, each holding stream numbers. AddRecord
    /// returns the new record's number, streams are added to or removed from a record by that
    /// number, and Clone returns another IMFASFMutualExclusion. IMFASFProfile holds these objects
    /// by index.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("12558291-E399-11D5-BC2A-00B0D0F3F4AB")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IMFASFMutualExclusion
    {
        
        /// <summary>
        /// This GetType takes a Guid pointer, so it overloads rather than hides object.GetType:
        /// calling GetType() with no arguments on a reference of this type still returns the
        /// runtime type.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetType(
                    global::System.Guid* pguidType);
        
        /// <summary>
        /// guidType is input yet passed by pointer, so the caller supplies the address of a Guid
        /// that stays valid for the call.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void SetType(
                    global::System.Guid* guidType);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetRecordCount(
                    out uint pdwRecordCount);
        
        /// <summary>
        /// pwStreamNumArray is the first slot of a caller buffer and pcStreams is in-out: set it to
        /// the buffer's length in elements before the call, and the ref lets the callee report the
        /// record's stream count back.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetStreamsForRecord(
                    uint dwRecordNumber, 
                    out ushort pwStreamNumArray, 
                    ref uint pcStreams);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void AddStreamForRecord(
                    uint dwRecordNumber, 
                    ushort wStreamNumber);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void RemoveStreamFromRecord(
                    uint dwRecordNumber, 
                    ushort wStreamNumber);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void RemoveRecord(
                    uint dwRecordNumber);
        
        /// <summary>
        /// pdwRecordNumber receives the number by which the per-record methods address the new
        /// record.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void AddRecord(
                    out uint pdwRecordNumber);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Clone(
                    out IMFASFMutualExclusion ppIMutex);
    }
    
    /// <summary>
    /// An ASF profile that is also an IMFAttributes store. The inherited attribute methods are
    /// redeclared with new in base order, so the stream, mutual-exclusion and prioritization
    /// methods follow them in the vtable. Streams are reached by index through GetStream, which
    /// also yields the stream number, or by number through GetStreamByNumber.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("D267BF6A-028B-4E0D-903D-43F0EF82D0D4")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IMFASFProfile : IMFAttributes
    {
        
        /// <summary>
        /// pValue may be null; when it is not, it receives an unmanaged PROPVARIANT that the caller
        /// owns and must clear, since no managed wrapper does that.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetItem(
                    global::System.Guid* guidKey, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetItemType(
                    global::System.Guid* guidKey, 
                    MF_ATTRIBUTE_TYPE* pType);
        
        /// <summary>
        /// in passes the variant by reference without copying it; the result is a 32-bit BOOL
        /// written through pbResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void CompareItem(
                    global::System.Guid* guidKey, 
                    in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value, 
                    Windows.Win32.Foundation.BOOL* pbResult);
        
        /// <summary>
        /// pTheirs may be null; MatchType selects the comparison rule and the outcome is written
        /// through pbResult.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void Compare(
                    [global::System.Runtime.InteropServices.OptionalAttribute()] IMFAttributes pTheirs, 
                    MF_ATTRIBUTES_MATCH_TYPE MatchType, 
                    Windows.Win32.Foundation.BOOL* pbResult);
        
        /// <summary>
        /// The typed getters report a failing HRESULT as an exception, so a lookup that fails never
        /// yields a default value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetUINT32(
                    global::System.Guid* guidKey, 
                    out uint punValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetUINT64(
                    global::System.Guid* guidKey, 
                    out ulong punValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetDouble(
                    global::System.Guid* guidKey, 
                    out double pfValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetGUID(
                    global::System.Guid* guidKey, 
                    global::System.Guid* pguidValue);
        
        /// <summary>
        /// Reports the string length in characters; GetString then needs a buffer of that length
        /// plus one for the terminating null, passed with that size as cchBufSize.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetStringLength(
                    global::System.Guid* guidKey, 
                    out uint pcchLength);
        
        /// <summary>
        /// pwszValue is a raw pointer to caller memory of cchBufSize characters; pcchLength may be
        /// null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetString(
                    global::System.Guid* guidKey, 
                    Windows.Win32.Foundation.PWSTR pwszValue, 
                    uint cchBufSize, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] uint* pcchLength);
        
        /// <summary>
        /// The callee allocates the string and returns its pointer, so the caller owns that memory
        /// and releases it with CoTaskMemFree; pcchLength receives its length.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetAllocatedString(
                    global::System.Guid* guidKey, 
                    Windows.Win32.Foundation.PWSTR* ppwszValue, 
                    out uint pcchLength);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetBlobSize(
                    global::System.Guid* guidKey, 
                    out uint pcbBlobSize);
        
        /// <summary>
        /// SizeParamIndex=2 makes cbBufSize the marshalled array length (guidKey 0, pBuf 1,
        /// cbBufSize 2) and Out copies the filled bytes back into pBuf; if GetBlobSize reports 12,
        /// pass a byte[12] with cbBufSize 12. pcbBlobSize may be null.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetBlob(
                    global::System.Guid* guidKey, 
                    [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=2)] 
                    [global::System.Runtime.InteropServices.OutAttribute()] 
                    byte[] pBuf, 
                    uint cbBufSize, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] uint* pcbBlobSize);
        
        /// <summary>
        /// Callee-allocated like GetAllocatedString: *ppBuf then points at pcbSize bytes that the
        /// caller owns and frees with CoTaskMemFree.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetAllocatedBlob(
                    global::System.Guid* guidKey, 
                    byte** ppBuf, 
                    out uint pcbSize);
        
        /// <summary>
        /// riid names the interface wanted; the result arrives as a runtime callable wrapper typed
        /// as object and is cast to the matching managed interface.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetUnknown(
                    global::System.Guid* guidKey, 
                    global::System.Guid* riid, 
                    [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] 
                    out object ppv);
        
        /// <summary>
        /// in passes the variant by reference without copying it into the call frame.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetItem(
                    global::System.Guid* guidKey, 
                    in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void DeleteItem(
                    global::System.Guid* guidKey);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void DeleteAllItems();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetUINT32(
                    global::System.Guid* guidKey, 
                    uint unValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetUINT64(
                    global::System.Guid* guidKey, 
                    ulong unValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetDouble(
                    global::System.Guid* guidKey, 
                    double fValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetGUID(
                    global::System.Guid* guidKey, 
                    global::System.Guid* guidValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetString(
                    global::System.Guid* guidKey, 
                    Windows.Win32.Foundation.PCWSTR wszValue);
        
        /// <summary>
        /// SizeParamIndex=2 again ties the marshalled length to cbBufSize; without Out the bytes
        /// travel only into the call.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetBlob(
                    global::System.Guid* guidKey, 
                    [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=2)] 
                    byte[] pBuf, 
                    uint cbBufSize);
        
        /// <summary>
        /// pUnknown is marshalled as a plain IUnknown pointer to whatever object is passed.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetUnknown(
                    global::System.Guid* guidKey, 
                    [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] 
                    object pUnknown);
        
        /// <summary>
        /// Bracketing GetCount and a GetItemByIndex loop with LockStore and UnlockStore keeps the
        /// items and their indexes from changing between calls; each LockStore needs a matching
        /// UnlockStore.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void LockStore();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void UnlockStore();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void GetCount(
                    out uint pcItems);
        
        /// <summary>
        /// unIndex runs from 0 to GetCount - 1; the key is written through pguidKey, and pValue,
        /// when not null, receives a variant the caller must clear.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetItemByIndex(
                    uint unIndex, 
                    global::System.Guid* pguidKey, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void CopyAllItems(
                    IMFAttributes pDest);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetStreamCount(
                    out uint pcStreams);
        
        /// <summary>
        /// dwStreamIndex is a position from 0 to GetStreamCount - 1, while pwStreamNumber is the
        /// stream's ASF number; GetStreamByNumber and RemoveStream take the number, not the index,
        /// and index 0 can report stream number 1.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetStream(
                    uint dwStreamIndex, 
                    out ushort pwStreamNumber, 
                    out IMFASFStreamConfig ppIStream);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetStreamByNumber(
                    ushort wStreamNumber, 
                    out IMFASFStreamConfig ppIStream);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetStream(
                    IMFASFStreamConfig pIStream);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void RemoveStream(
                    ushort wStreamNumber);
        
        /// <summary>
        /// CreateStream returns a configuration through ppIStream and SetStream takes one, so a
        /// stream can be built from a media type, edited, and then stored.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void CreateStream(
                    IMFMediaType pIMediaType, 
                    out IMFASFStreamConfig ppIStream);
        
        /// <summary>
        /// The count bounds the index taken by GetMutualExclusion and RemoveMutualExclusion, from 0
        /// to count - 1.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetMutualExclusionCount(
                    out uint pcMutexs);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetMutualExclusion(
                    uint dwMutexIndex, 
                    out IMFASFMutualExclusion ppIMutex);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void AddMutualExclusion(
                    IMFASFMutualExclusion pIMutex);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void RemoveMutualExclusion(
                    uint dwMutexIndex);
        
        /// <summary>
        /// Like CreateStream, returns an object that AddMutualExclusion can later take.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void CreateMutualExclusion(
                    out IMFASFMutualExclusion ppIMutex);
        
        /// <summary>
        /// The profile holds a single prioritization object, read here, set with
        /// AddStreamPrioritization and cleared with RemoveStreamPrioritization.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetStreamPrioritization(
                    out IMFASFStreamPrioritization ppIStreamPrioritization);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void AddStreamPrioritization(
                    IMFASFStreamPrioritization pIStreamPrioritization);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void RemoveStreamPrioritization();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void CreateStreamPrioritization(
                    out IMFASFStreamPrioritization ppIStreamPrioritization);
        
        /// <summary>
        /// Returns a new IMFASFProfile through the out parameter.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Clone(
                    out IMFASFProfile ppIProfile);
    }
    
    /// <summary>
    /// Splits ASF data into per-stream samples. Initialize it from content info, choose streams
    /// with SelectStreams, feed packet bytes with ParseData, and draw samples with GetNextSample,
    /// which reports status flags and each sample's stream number.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("12558295-E399-11D5-BC2A-00B0D0F3F4AB")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IMFASFSplitter
    {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Initialize(
                    IMFASFContentInfo pIContentInfo);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetFlags(
                    uint dwFlags);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetFlags(
                    out uint pdwFlags);
        
        /// <summary>
        /// pwStreamNumbers is the first element of an array of stream numbers passed by reference,
        /// and wNumStreams says how many to read: to select streams 1 and 2, pass in numbers[0]
        /// with 2.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SelectStreams(
                    in ushort pwStreamNumbers, 
                    ushort wNumStreams);
        
        /// <summary>
        /// Out to the first slot of a caller array plus an in-out count: set pwNumStreams to the
        /// array's capacity before the call.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetSelectedStreams(
                    out ushort pwStreamNumbers, 
                    ref ushort pwNumStreams);
        
        /// <summary>
        /// cbBufferOffset and cbLength pick a byte range inside pIBuffer, so one buffer can be
        /// parsed in parts; an offset of 100 with a length of 500 parses bytes 100 through 599.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void ParseData(
                    IMFMediaBuffer pIBuffer, 
                    uint cbBufferOffset, 
                    uint cbLength);
        
        /// <summary>
        /// pdwStatusFlags is written through a typed ASF_STATUSFLAGS pointer; one ParseData can
        /// yield several samples, so GetNextSample is called repeatedly and the flags are read each
        /// time.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetNextSample(
                    ASF_STATUSFLAGS* pdwStatusFlags, 
                    out ushort pwStreamNumber, 
                    out IMFSample ppISample);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Flush();
        
        /// <summary>
        /// pdwLastSendTime arrives as a 32-bit unsigned value.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetLastSendTime(
                    out uint pdwLastSendTime);
    }
    
    /// <summary>
    /// Configuration of one ASF stream, also an IMFAttributes store with the inherited attribute
    /// methods redeclared in base order. Beyond attributes it carries the stream type, stream
    /// number, media type and payload extensions. Clone returns another IMFASFStreamConfig.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("9E8AE8D2-DBBD-4200-9ACA-06E6DF484913")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    public interface IMFASFStreamConfig : IMFAttributes
    {
        
        /// <summary>
        /// As in IMFASFProfile, pValue may be null, and a non-null result is a variant the caller
        /// must clear.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetItem(
                    global::System.Guid* guidKey, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetItemType(
                    global::System.Guid* guidKey, 
                    MF_ATTRIBUTE_TYPE* pType);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void CompareItem(
                    global::System.Guid* guidKey, 
                    in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value, 
                    Windows.Win32.Foundation.BOOL* pbResult);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void Compare(
                    [global::System.Runtime.InteropServices.OptionalAttribute()] IMFAttributes pTheirs, 
                    MF_ATTRIBUTES_MATCH_TYPE MatchType, 
                    Windows.Win32.Foundation.BOOL* pbResult);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetUINT32(
                    global::System.Guid* guidKey, 
                    out uint punValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetUINT64(
                    global::System.Guid* guidKey, 
                    out ulong punValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetDouble(
                    global::System.Guid* guidKey, 
                    out double pfValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetGUID(
                    global::System.Guid* guidKey, 
                    global::System.Guid* pguidValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetStringLength(
                    global::System.Guid* guidKey, 
                    out uint pcchLength);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetString(
                    global::System.Guid* guidKey, 
                    Windows.Win32.Foundation.PWSTR pwszValue, 
                    uint cchBufSize, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] uint* pcchLength);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetAllocatedString(
                    global::System.Guid* guidKey, 
                    Windows.Win32.Foundation.PWSTR* ppwszValue, 
                    out uint pcchLength);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetBlobSize(
                    global::System.Guid* guidKey, 
                    out uint pcbBlobSize);
        
        /// <summary>
        /// SizeParamIndex=2 ties the marshalled length to cbBufSize, and Out copies the bytes back;
        /// size the array from GetBlobSize.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetBlob(
                    global::System.Guid* guidKey, 
                    [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=2)] 
                    [global::System.Runtime.InteropServices.OutAttribute()] 
                    byte[] pBuf, 
                    uint cbBufSize, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] uint* pcbBlobSize);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetAllocatedBlob(
                    global::System.Guid* guidKey, 
                    byte** ppBuf, 
                    out uint pcbSize);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetUnknown(
                    global::System.Guid* guidKey, 
                    global::System.Guid* riid, 
                    [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] 
                    out object ppv);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetItem(
                    global::System.Guid* guidKey, 
                    in Windows.Win32.System.Com.StructuredStorage.PROPVARIANT Value);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void DeleteItem(
                    global::System.Guid* guidKey);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void DeleteAllItems();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetUINT32(
                    global::System.Guid* guidKey, 
                    uint unValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetUINT64(
                    global::System.Guid* guidKey, 
                    ulong unValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetDouble(
                    global::System.Guid* guidKey, 
                    double fValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetGUID(
                    global::System.Guid* guidKey, 
                    global::System.Guid* guidValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetString(
                    global::System.Guid* guidKey, 
                    Windows.Win32.Foundation.PCWSTR wszValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetBlob(
                    global::System.Guid* guidKey, 
                    [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=2)] 
                    byte[] pBuf, 
                    uint cbBufSize);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void SetUnknown(
                    global::System.Guid* guidKey, 
                    [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] 
                    object pUnknown);
        
        /// <summary>
        /// Each LockStore is paired with UnlockStore around index-based enumeration of the items.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void LockStore();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void UnlockStore();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void GetCount(
                    out uint pcItems);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new unsafe void GetItemByIndex(
                    uint unIndex, 
                    global::System.Guid* pguidKey, 
                    [global::System.Runtime.InteropServices.OptionalAttribute()] Windows.Win32.System.Com.StructuredStorage.PROPVARIANT_unmanaged* pValue);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        new void CopyAllItems(
                    IMFAttributes pDest);
        
        /// <summary>
        /// The stream type is written into a Guid in caller storage.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetStreamType(
                    global::System.Guid* pguidStreamType);
        
        /// <summary>
        /// PreserveSig makes the native return value the method's result, so the stream number
        /// comes back directly as a ushort and no HRESULT is checked or thrown, unlike the other
        /// methods in these interfaces.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        ushort GetStreamNumber();
        
        /// <summary>
        /// wStreamNum is a 16-bit ASF stream number, the same width the profile, splitter and
        /// multiplexer use.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetStreamNumber(
                    ushort wStreamNum);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetMediaType(
                    out IMFMediaType ppIMediaType);
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void SetMediaType(
                    IMFMediaType pIMediaType);
        
        /// <summary>
        /// The count is a ushort, and the extension numbers passed to GetPayloadExtension run from
        /// 0 to count - 1.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void GetPayloadExtensionCount(
                    out ushort pcPayloadExtensions);
        
        /// <summary>
        /// pcbExtensionSystemInfo is in-out for the bytes at pbExtensionSystemInfo's address: set
        /// it to the capacity before the call. pcbExtensionDataSize comes back as a separate 16-bit
        /// size.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        unsafe void GetPayloadExtension(
                    ushort wPayloadExtensionNumber, 
                    global::System.Guid* pguidExtensionSystemID, 
                    out ushort pcbExtensionDataSize, 
                    ref byte pbExtensionSystemInfo, 
                    ref uint pcbExtensionSystemInfo);
        
        /// <summary>
        /// Unlike the getters, the GUID is passed by value. SizeParamIndex=3 counts from zero
        /// (guidExtensionSystemID 0, cbExtensionDataSize 1, pbExtensionSystemInfo 2,
        /// cbExtensionSystemInfo 3), so cbExtensionSystemInfo, not cbExtensionDataSize, sets how
        /// many array bytes are marshalled.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void AddPayloadExtension(
                    global::System.Guid guidExtensionSystemID, 
                    ushort cbExtensionDataSize, 
                    [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex=3)] 
                    byte[] pbExtensionSystemInfo, 
                    uint cbExtensionSystemInfo);
        
        /// <summary>
        /// Removes the extensions added with AddPayloadExtension in one call.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void RemoveAllPayloadExtensions();
        
        /// <summary>
        /// Returns another IMFASFStreamConfig through the out parameter.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        void Clone(
                    out IMFASFStreamConfig ppIStreamConfig);
    }
}
