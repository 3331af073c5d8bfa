#pragma warning disable 1591

using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation
{
    /// <summary>
    /// <para>The <b>SEEK_ORIGIN</b> enumeration indicates the beginning or current position of the stream pointer from which to perform the seek operation.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum SEEK_ORIGIN : int
    {
        /// <summary>
        /// The values 0 and 1 are passed through to native code as they are. Do not renumber them.
        /// </summary>
        _msoBegin = 0,
        _msoCurrent = 1,
    }

    /// <summary>
    /// <para>The <b>SENSORPROFILEID</b> structure specifies the type and index of a sensor profile.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct SENSORPROFILEID
    {
        /// <summary>
        /// A Guid is 16 bytes, so Index sits at offset 16 and Unused at 20, for a total of 24
        /// bytes.
        /// </summary>
        public global::System.Guid Type;
        public uint Index;
        /// <summary>
        /// Keep this field even though nothing reads it. It holds the struct at the native size,
        /// and removing it changes the byte count that native code expects.
        /// </summary>
        public uint Unused;
    }

    /// <summary>
    /// <para>The <b>STREAM_MEDIUM</b> structure specifies the type and instance number of a connection point.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct STREAM_MEDIUM
    {
        /// <summary>
        /// unMediumInstance follows the 16-byte Guid at offset 16, giving a 20-byte struct.
        /// </summary>
        public global::System.Guid gidMedium;
        public uint unMediumInstance;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum TOC_POS_TYPE : int
    {
        /// <summary>
        /// The enum is declared : int, so it marshals as 32 bits. Changing the underlying type
        /// changes the size of any struct or parameter that carries it.
        /// </summary>
        TOC_POS_INHEADER = 0,
        TOC_POS_TOPLEVELOBJECT = 1,
    }

    /// <summary>
    /// Sequential layout puts wStreamNumber at offset 16, then two padding bytes so that guidType
    /// starts at 20. wLanguageIndex lands at 36, and the struct is padded to 40 bytes; the native
    /// struct has the same padding.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct TOC_DESCRIPTOR
    {
        public global::System.Guid guidID;
        public ushort wStreamNumber;
        public global::System.Guid guidType;
        public ushort wLanguageIndex;
    }

    /// <summary>
    /// <para>The <b>TOC_ENTRY_DESCRIPTOR</b> structure provides seeking indexing and other information for an entry in the table of contents (TOC).</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct TOC_ENTRY_DESCRIPTOR
    {
        /// <summary>
        /// Five ulongs with no padding make this struct 40 bytes. Each field is unsigned, so
        /// subtracting a larger value from a smaller one wraps around instead of going negative.
        /// </summary>
        public ulong qwStartTime;
        public ulong qwEndTime;
        public ulong qwStartPacketOffset;
        public ulong qwEndPacketOffset;
        public ulong qwRepresentativeFrameTime;
    }

    /// <summary>
    /// Field order and types must follow the native header exactly. Reordering, removing or
    /// resizing a field changes every later offset, and native code will then read the wrong bytes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct VIDEOINFOHEADER2
    {
        public Windows.Win32.Foundation.RECT rcSource;
        public Windows.Win32.Foundation.RECT rcTarget;
        public uint dwBitRate;
        public uint dwBitErrorRate;
        /// <summary>
        /// This is a signed 64-bit count in the native header's time unit. Keep it long and do not
        /// narrow it to int, because that would change the layout of everything after it.
        /// </summary>
        public long AvgTimePerFrame;
        public uint dwInterlaceFlags;
        public uint dwCopyProtectFlags;
        public uint dwPictAspectRatioX;
        public uint dwPictAspectRatioY;
        /// <summary>
        /// The union takes the slot that a single uint would take. Keep it between
        /// dwPictAspectRatioY and dwReserved2, because native code reads the struct by byte offset
        /// and any change in position shifts bmiHeader.
        /// </summary>
        public _Anonymous_e__Union Anonymous;
        public uint dwReserved2;
        public Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER bmiHeader;

        /// <summary>
        /// Both fields sit at offset 0, so they are two names for the same four bytes. Writing
        /// dwReserved1 overwrites dwControlFlags and the other way round, and the struct holds only
        /// one value for them.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct _Anonymous_e__Union
        {
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public uint dwControlFlags;
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public uint dwReserved1;
        }
    }

    /// <summary>
    /// <para>The <b>ROI_AREA</b> structure defines a region of interest.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct ROI_AREA
    {
        /// <summary>
        /// rect is followed directly by QPDelta at offset 16. QPDelta is signed, so negative values
        /// are representable.
        /// </summary>
        public Windows.Win32.Foundation.RECT rect;
        public int QPDelta;
    }

    /// <summary>
    /// <para>The <b>VIDEOINFOHEADER</b> structure describes the bitmap and color information for a video image.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct VIDEOINFOHEADER
    {
        /// <summary>
        /// With 16-byte RECTs the offsets are rcSource 0, rcTarget 16, dwBitRate 32, dwBitErrorRate
        /// 36, AvgTimePerFrame 40 and bmiHeader 48. AvgTimePerFrame falls on an 8-byte boundary, so
        /// no padding is needed before it.
        /// </summary>
        public Windows.Win32.Foundation.RECT rcSource;
        public Windows.Win32.Foundation.RECT rcTarget;
        public uint dwBitRate;
        public uint dwBitErrorRate;
        public long AvgTimePerFrame;
        public Windows.Win32.Graphics.Gdi.BITMAPINFOHEADER bmiHeader;
    }

    /// <summary>
    /// Delegates like this one are turned into native function pointers. The runtime does not know
    /// how long native code keeps that pointer, so the delegate object must stay referenced for as
    /// long as it may be called, or the collector can free it and a later call jumps into freed
    /// memory.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_Plugin(uint Size, void* pCallbacks);
    /// <summary>
    /// phDevice receives the new handle. Pass the address of a local HANDLE, and pass that handle
    /// back to the destroy callback when done.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_CreateDevice(Windows.Win32.Graphics.Direct3D9.IDirect3DDevice9Ex pD3DDevice, Windows.Win32.Foundation.HANDLE* phDevice);
    /// <summary>
    /// phVideoProcessor receives the handle that the private state getters, the state setters and
    /// the blit callback take.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_CreateVideoProcessor(Windows.Win32.Foundation.HANDLE hDevice, global::System.Guid* pVPGuid, Windows.Win32.Foundation.HANDLE* phVideoProcessor);
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_DestroyDevice(Windows.Win32.Foundation.HANDLE hDevice);
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_DestroyVideoProcessor(Windows.Win32.Foundation.HANDLE hVideoProcessor);
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_GetVideoProcessBltStatePrivate(Windows.Win32.Foundation.HANDLE hVideoProcessor, DXVAHD_BLT_STATE_PRIVATE_DATA* pData);
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_GetVideoProcessStreamStatePrivate(Windows.Win32.Foundation.HANDLE hVideoProcessor, uint StreamNumber, DXVAHD_STREAM_STATE_PRIVATE_DATA* pData);
    /// <summary>
    /// pCaps is written as an array sized by Count. The caller must supply room for at least Count
    /// entries, since nothing else in the signature bounds the write.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_GetVideoProcessorCaps(Windows.Win32.Foundation.HANDLE hDevice, DXVAHD_CONTENT_DESC* pContentDesc, DXVAHD_DEVICE_USAGE Usage, uint Count, DXVAHD_VPCAPS* pCaps);
    /// <summary>
    /// pRates must have room for Count entries, because Count is the only bound on how many are
    /// written.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_GetVideoProcessorCustomRates(Windows.Win32.Foundation.HANDLE hDevice, global::System.Guid* pVPGuid, uint Count, DXVAHD_CUSTOM_RATE_DATA* pRates);
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_GetVideoProcessorDeviceCaps(Windows.Win32.Foundation.HANDLE hDevice, DXVAHD_CONTENT_DESC* pContentDesc, DXVAHD_DEVICE_USAGE Usage, DXVAHD_VPDEVCAPS* pCaps);
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_GetVideoProcessorFilterRange(Windows.Win32.Foundation.HANDLE hDevice, DXVAHD_FILTER Filter, DXVAHD_FILTER_RANGE_DATA* pRange);
    /// <summary>
    /// pFormats must hold at least Count D3DFORMAT values, since Count is the only size the callee
    /// is given.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_GetVideoProcessorInputFormats(Windows.Win32.Foundation.HANDLE hDevice, DXVAHD_CONTENT_DESC* pContentDesc, DXVAHD_DEVICE_USAGE Usage, uint Count, Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pFormats);
    /// <summary>
    /// As with the input formats, pFormats must hold at least Count values.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_GetVideoProcessorOutputFormats(Windows.Win32.Foundation.HANDLE hDevice, DXVAHD_CONTENT_DESC* pContentDesc, DXVAHD_DEVICE_USAGE Usage, uint Count, Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pFormats);
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_ProposeVideoPrivateFormat(Windows.Win32.Foundation.HANDLE hDevice, Windows.Win32.Graphics.Direct3D9.D3DFORMAT* pFormat);
    /// <summary>
    /// DataSize is the byte count behind pData. For a single struct it is sizeof that struct; a
    /// mismatch makes native code read too few bytes or run past the buffer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_SetVideoProcessBltState(Windows.Win32.Foundation.HANDLE hVideoProcessor, DXVAHD_BLT_STATE State, uint DataSize, void* pData);
    /// <summary>
    /// DataSize is the byte count behind pData, as in the blend-state setter, and StreamNumber
    /// selects which input stream the state applies to.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_SetVideoProcessStreamState(Windows.Win32.Foundation.HANDLE hVideoProcessor, uint StreamNumber, DXVAHD_STREAM_STATE State, uint DataSize, void* pData);
    /// <summary>
    /// SizeParamIndex = 3 tells the marshaler to take the length of pStreams from StreamCount, the
    /// fourth parameter counting from zero. StreamCount must not exceed pStreams.Length, or native
    /// code reads past the array.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public delegate Windows.Win32.Foundation.HRESULT PDXVAHDSW_VideoProcessBltHD(Windows.Win32.Foundation.HANDLE hVideoProcessor, Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pOutputSurface, uint OutputFrame, uint StreamCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] DXVAHD_STREAM_DATA[] pStreams);
    /// <summary>
    /// pPlugin is marshaled as a raw function pointer and may be null, since it is marked optional.
    /// Whatever delegate is passed must be kept alive for as long as the returned device may call
    /// into it, not just for the length of this call.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe delegate Windows.Win32.Foundation.HRESULT PDXVAHD_CreateDevice(Windows.Win32.Graphics.Direct3D9.IDirect3DDevice9Ex pD3DDevice, DXVAHD_CONTENT_DESC* pContentDesc, DXVAHD_DEVICE_USAGE Usage, [Optional] [MarshalAs(UnmanagedType.FunctionPtr)] PDXVAHDSW_Plugin pPlugin, out IDXVAHD_Device ppDevice);

    /// <summary>
    /// <para>Used with the <b>IPlayToControl</b> interface.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.FlagsAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum PLAYTO_SOURCE_CREATEFLAGS : int
    {
        /// <summary>
        /// These are single bits that may be combined. For example, AUDIO | VIDEO is 6, and NONE
        /// (0) means no bit is set.
        /// </summary>
        PLAYTO_SOURCE_NONE = 0,
        PLAYTO_SOURCE_IMAGE = 1,
        PLAYTO_SOURCE_AUDIO = 2,
        PLAYTO_SOURCE_VIDEO = 4,
        PLAYTO_SOURCE_PROTECTED = 8,
    }

    /// <summary>
    /// <para>The <b>SAMPLE_PROTECTION_VERSION</b> enumeration defines the encryption scheme used in protected sample data.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum SAMPLE_PROTECTION_VERSION : int
    {
        /// <summary>
        /// Zero is also the value of a default-initialized field, so an unset field reads as this
        /// member.
        /// </summary>
        SAMPLE_PROTECTION_VERSION_NO = 0,
        SAMPLE_PROTECTION_VERSION_BASIC_LOKI = 1,
        SAMPLE_PROTECTION_VERSION_SCATTER = 2,
        SAMPLE_PROTECTION_VERSION_RC4 = 3,
        /// <summary>
        /// <para>AES in counter (CTR) mode.</para>
        /// </summary>
        SAMPLE_PROTECTION_VERSION_AES128CTR = 4,
    }

    /// <summary>Contains flags that can be used to modify the performance of video files that have the WMVIDEOINFOHEADER2 header.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum WMV_DYNAMIC_FLAGS : int
    {
        /// <summary>If the reader detects a bitrate change, it will switch to use a stream that most closely matches the new bitrate.</summary>
        WMV_DYNAMIC_BITRATE = 1,
        /// <summary>If the reader detects that the required bitrate changes due to a resolution change in the stream, it will switch output to use a stream that most closely matches the new resolution.</summary>
        WMV_DYNAMIC_RESOLUTION = 2,
        /// <summary>If the stream is interlaced, the reader might attempt to switch to a progressive stream to increase performance.</summary>
        WMV_DYNAMIC_COMPLEXITY = 4,
    }

    /// <summary>
    /// <para>The <b>MFP_CREDENTIAL_FLAGS</b> enumeration defines flags for the following methods:</para>
    /// <para><c>IMFNetCredentialManager::BeginGetCredentials</c> <c>IMFNetCredentialManager::EndGetCredentials</c> <c>IMFNetCredentialManager::SetGood</c> <c>IMFNetCredentialManager::SetBad</c></para>
    /// <para>For each method, you can use a subset of these flags.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum _MFP_CREDENTIAL_FLAGS : int
    {
        /// <summary>Prompt the user for credentials.</summary>
        MFP_CREDENTIAL_PROMPT = 1,
        /// <summary>The credential manager should save the user's credentials to a persistent store for reuse during later sessions.</summary>
        MFP_CREDENTIAL_SAVE = 2,
        /// <summary>The credential manager should not cache the user's credentials.</summary>
        MFP_CREDENTIAL_DO_NOT_CACHE = 4,
        /// <summary>Cleartext credentials may be accepted.</summary>
        MFP_CREDENTIAL_CLEAR_TEXT = 8,
        /// <summary>Proxy credentials are being requested. If this flag is <b>not</b> specified, the media source is requesting normal credentials.</summary>
        MFP_CREDENTIAL_PROXY = 16,
        /// <summary>The media source is requesting the credentials that the user used to log on the local computer.</summary>
        MFP_CREDENTIAL_LOGGED_ON_USER = 32,
    }

    /// <summary>
    /// <para>The <b>MFP_MEDIAITEM_CHARACTERISTICS</b> enumeration specifies the characteristics of a media item.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum _MFP_MEDIAITEM_CHARACTERISTICS : int
    {
        /// <summary>The media item is live content. Examples include live HTTP streaming, radio stations, or television broadcasts.</summary>
        MFP_MEDIAITEM_IS_LIVE = 1,
        /// <summary>The player can seek to a new playback position.</summary>
        MFP_MEDIAITEM_CAN_SEEK = 2,
        /// <summary>The player can pause the content.</summary>
        MFP_MEDIAITEM_CAN_PAUSE = 4,
        /// <summary>Seeking to a new playback position can take some time in the media item. The length of the delay is not specified.</summary>
        MFP_MEDIAITEM_HAS_SLOW_SEEK = 8,
    }

    /// <summary>
    /// This enum is declared : int, so its single member is negative rather than a large unsigned
    /// value.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum _MFT_INPUT_DATA_BUFFER_FLAGS : int
    {
        /// <summary>
        /// As an int, -1 has all 32 bits set; cast to uint it is 0xFFFFFFFF. Convert it with
        /// unchecked casts when it is stored in an unsigned field, because a checked conversion
        /// throws on a negative value.
        /// </summary>
        MFT_INPUT_DATA_BUFFER_PLACEHOLDER = -1,
    }

    /// <summary>
    /// <para>The <b>MFT_INPUT_STATUS_FLAGS</b> enumeration defines flags for the input status flags received in the <c>dwFlags</c> parameter of the <c>IMFTransform::GetInputStatus</c> method.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum _MFT_INPUT_STATUS_FLAGS : int
    {
        /// <summary>At least one input stream on this Media Foundation transform (MFT) is able to accept more data.</summary>
        MFT_INPUT_STATUS_ACCEPT_DATA = 1,
    }

    /// <summary>
    /// <para>The <b>MFT_OUTPUT_DATA_BUFFER_FLAGS</b> enumeration defines flags for the <c>MFT_OUTPUT_DATA_BUFFER</c> structure.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum _MFT_OUTPUT_DATA_BUFFER_FLAGS : int
    {
        /// <summary>
        /// 16777216 is 1 &lt;&lt; 24, a bit far above the others. Masking with 0xFFFF drops it, so
        /// keep flag values in full 32-bit storage.
        /// </summary>
        MFT_OUTPUT_DATA_BUFFER_INCOMPLETE = 16777216,
        MFT_OUTPUT_DATA_BUFFER_FORMAT_CHANGE = 256,
        MFT_OUTPUT_DATA_BUFFER_STREAM_END = 512,
        /// <summary>
        /// 768 is 256 | 512, the FORMAT_CHANGE bit together with the STREAM_END bit. A test such as
        /// (flags &amp; NO_SAMPLE) != 0 is therefore true when either bit is set, so compare (flags
        /// &amp; NO_SAMPLE) == NO_SAMPLE when both bits are meant.
        /// </summary>
        MFT_OUTPUT_DATA_BUFFER_NO_SAMPLE = 768,
    }

    /// <summary>
    /// <para>The <b>MFT_OUTPUT_STATUS_FLAGS</b> enumeration defines flags for the <c>IMFTransform::GetOutputStatus</c> method.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum _MFT_OUTPUT_STATUS_FLAGS : int
    {
        MFT_OUTPUT_STATUS_SAMPLE_READY = 1,
    }

    /// <summary>
    /// <para>The <b>MFT_PROCESS_OUTPUT_FLAGS</b> enumeration defines flags for the <c>IMFTransform::ProcessOutput</c> method.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum _MFT_PROCESS_OUTPUT_FLAGS : int
    {
        /// <summary>
        /// These are separate bits, so both may be set at once, giving 3.
        /// </summary>
        MFT_PROCESS_OUTPUT_DISCARD_WHEN_NO_BUFFER = 1,
        MFT_PROCESS_OUTPUT_REGENERATE_LAST_OUTPUT = 2,
    }

    /// <summary>
    /// <para>The <b>MFT_PROCESS_OUTPUT_STATUS</b> enumeration contains a status flag for the <c>IMFTransform::ProcessOutput</c> method.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum _MFT_PROCESS_OUTPUT_STATUS : int
    {
        MFT_PROCESS_OUTPUT_STATUS_NEW_STREAMS = 256,
    }

    /// <summary>
    /// <para>The <b>MFT_SET_TYPE_FLAGS</b> enumeration defines flags to use with the <c>IMFTransform::SetInputType</c> and <c>IMFTransform::SetOutputType</c> methods.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum _MFT_SET_TYPE_FLAGS : int
    {
        /// <summary>
        /// With this bit set, the call only checks whether the type would be accepted.
        /// </summary>
        MFT_SET_TYPE_TEST_ONLY = 1,
    }

    /// <summary>
    /// <para>The <b>eAVDDSurroundMode</b> enumeration specifies whether a video format has Dolby Surround encoding.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum eAVDDSurroundMode : int
    {
        /// <summary>
        /// Zero is the default value, so a field never assigned reads as NotIndicated and not as
        /// No.
        /// </summary>
        eAVDDSurroundMode_NotIndicated = 0,
        eAVDDSurroundMode_No = 1,
        eAVDDSurroundMode_Yes = 2,
    }

    /// <summary>
    /// <para>The <b>eAVDSPLoudnessEqualization</b> enumeration specifies the state of loudness equalization, which is an audio stream enhancement.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum eAVDSPLoudnessEqualization : int
    {
        /// <summary>
        /// A default-initialized field reads as OFF, so AUTO has to be set explicitly.
        /// </summary>
        eAVDSPLoudnessEqualization_OFF = 0,
        eAVDSPLoudnessEqualization_ON = 1,
        eAVDSPLoudnessEqualization_AUTO = 2,
    }

    /// <summary>
    /// <para>The <b>eAVDSPSpeakerFill</b> enumeration specifies the state of speaker fill, which is an audio stream enhancement.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum eAVDSPSpeakerFill : int
    {
        /// <summary>
        /// A default-initialized field reads as OFF, so AUTO has to be set explicitly.
        /// </summary>
        eAVDSPSpeakerFill_OFF = 0,
        eAVDSPSpeakerFill_ON = 1,
        eAVDSPSpeakerFill_AUTO = 2,
    }

    /// <summary>
    /// <para>The <b>eAVDecAACDownmixMode</b> enumeration specifies which international standard to follow for stereo downmixing of multichannel (stream decoding) audio.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum eAVDecAACDownmixMode : int
    {
        /// <summary>
        /// Zero is the default, so an unset field selects the ISO downmix.
        /// </summary>
        eAVDecAACUseISODownmix = 0,
        eAVDecAACUseARIBDownmix = 1,
    }

    /// <summary>
    /// <para>The <b>eAVDecAudioDualMono</b> enumeration specifies the audio mode of an Advanced Audio Coding (AAC) audio bit stream.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum eAVDecAudioDualMono : int
    {
        /// <summary>
        /// Zero is the default, so an unset field reads as not dual mono rather than as
        /// UnSpecified.
        /// </summary>
        eAVDecAudioDualMono_IsNotDualMono = 0,
        eAVDecAudioDualMono_IsDualMono = 1,
        eAVDecAudioDualMono_UnSpecified = 2,
    }

    /// <summary>
    /// <para>The <b>eAVDecAudioDualMonoReproMode</b> enumeration specifies which channel to use for reproduction of dual monophonic audio channels.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum eAVDecAudioDualMonoReproMode : int
    {
        /// <summary>
        /// Zero is the default, so an unset field selects stereo reproduction.
        /// </summary>
        eAVDecAudioDualMonoReproMode_STEREO = 0,
        eAVDecAudioDualMonoReproMode_LEFT_MONO = 1,
        eAVDecAudioDualMonoReproMode_RIGHT_MONO = 2,
        eAVDecAudioDualMonoReproMode_MIX_MONO = 3,
    }

    /// <summary>
    /// <para>The <b>eAVDecDDMatrixDecodingMode</b> enumeration specifies the Dolby Surround decoding mode of an Advanced Audio Coding (AAC) or Dolby Digital/Dolby Digital Plus (DD/DD+) audio bit stream.</para>
    /// <para>
    /// <see href="https://learn.microsoft.com/windows/win32/">Learn more about this API from learn.microsoft.com</see>
    /// </para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum eAVDecDDMatrixDecodingMode : int
    {
        /// <summary>
        /// Zero is the default, so an unset field reads as OFF rather than AUTO.
        /// </summary>
        eAVDecDDMatrixDecodingMode_OFF = 0,
        eAVDecDDMatrixDecodingMode_ON = 1,
        eAVDecDDMatrixDecodingMode_AUTO = 2,
    }
}
