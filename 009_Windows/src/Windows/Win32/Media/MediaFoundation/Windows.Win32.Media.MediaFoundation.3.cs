/*
 * Declares the value types used when calling native Media Foundation: int-backed enums whose
 * numbers must equal the native constants, structs laid out field by field in native order, a few
 * explicit-layout unions, and one callback delegate. No member here contains logic; the types only
 * decide how bytes are arranged when values cross between managed and native code. The player
 * event structs all begin with the same MFP_EVENT_HEADER, so any of them can first be read as that
 * header. Renumbering a member, reordering fields or changing a field's type breaks the match with
 * native memory without any compile error.
 */
namespace Windows.Win32.Media.MediaFoundation
{
    /// <summary>
    /// Values 1 and 2 occupy separate bits, so both can be set at once as 3.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFPMPSESSION_CREATION_FLAGS : int
    {
        MFPMPSESSION_UNPROTECTED_PROCESS = 1,
        MFPMPSESSION_IN_PROCESS = 2,
    }

    /// <summary>
    /// Each option after MFP_OPTION_NONE is its own bit, so options combine with bitwise OR:
    /// FREE_THREADED_CALLBACK | NO_MMCSS gives 3, while NONE (0) means no bit is set.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFP_CREATION_OPTIONS : int
    {
        MFP_OPTION_NONE = 0,
        MFP_OPTION_FREE_THREADED_CALLBACK = 1,
        MFP_OPTION_NO_MMCSS = 2,
        MFP_OPTION_NO_REMOTE_DESKTOP_OPTIMIZATION = 4,
    }

    /// <summary>
    /// EMPTY is 0, so a zero-initialized state, such as a fresh header's eState, reads as empty.
    /// The int backing keeps the value four bytes wide wherever it is embedded.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFP_MEDIAPLAYER_STATE : int
    {
        MFP_MEDIAPLAYER_STATE_EMPTY = 0,
        MFP_MEDIAPLAYER_STATE_STOPPED = 1,
        MFP_MEDIAPLAYER_STATE_PLAYING = 2,
        MFP_MEDIAPLAYER_STATE_PAUSED = 3,
        MFP_MEDIAPLAYER_STATE_SHUTDOWN = 4,
    }

    /// <summary>
    /// Winapi selects the platform's default native calling convention (stdcall on 32-bit x86).
    /// When an instance is handed to native code as a function pointer, the managed delegate must
    /// stay referenced for as long as native code may call it, or the garbage collector can reclaim
    /// it. The context argument arrives as an IUnknown COM pointer and is marshaled to a managed
    /// object.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedFunctionPointer(global::System.Runtime.InteropServices.CallingConvention.Winapi)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public delegate void MFPERIODICCALLBACK([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pContext);

    /// <summary>
    /// Without a StructLayout attribute a C# struct uses sequential layout, so fields appear in
    /// declaration order and the header occupies the start of the struct.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_ACQUIRE_USER_CREDENTIAL_EVENT
    {
        public MFP_EVENT_HEADER header;
        /// <summary>
        /// nuint is pointer sized, 4 bytes in a 32-bit process and 8 in a 64-bit one, so the
        /// offsets of every later field differ between the two.
        /// </summary>
        public nuint dwUserData;
        /// <summary>
        /// BOOL is a 4-byte integer wrapper, not the 1-byte C# bool.
        /// </summary>
        public Windows.Win32.Foundation.BOOL fProceedWithAuthentication;
        public Windows.Win32.Foundation.HRESULT hrAuthenticationStatus;
        public Windows.Win32.Foundation.PCWSTR pwszURL;
        public Windows.Win32.Foundation.PCWSTR pwszSite;
        public Windows.Win32.Foundation.PCWSTR pwszRealm;
        public Windows.Win32.Foundation.PCWSTR pwszPackage;
        public int nRetries;
        public uint flags;
        /// <summary>
        /// An interface-typed field is a COM reference, which makes the whole struct need
        /// marshaling instead of a raw byte copy.
        /// </summary>
        public IMFNetCredential pCredential;
    }

    /// <summary>
    /// Carries nothing beyond the header, so the event's result code and player state come from
    /// header.hrEvent and header.eState.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_ERROR_EVENT
    {
        public MFP_EVENT_HEADER header;
    }

    /// <summary>
    /// eEventType is the first field, so it sits at offset 0 of the header and therefore of every
    /// event struct that starts with a header.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_EVENT_HEADER
    {
        public MFP_EVENT_TYPE eEventType;
        public Windows.Win32.Foundation.HRESULT hrEvent;
        public IMFPMediaPlayer pMediaPlayer;
        public MFP_MEDIAPLAYER_STATE eState;
        public Windows.Win32.UI.Shell.PropertiesSystem.IPropertyStore pPropertyStore;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_FRAME_STEP_EVENT
    {
        public MFP_EVENT_HEADER header;
        public IMFPMediaItem pMediaItem;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_MEDIAITEM_CLEARED_EVENT
    {
        public MFP_EVENT_HEADER header;
        public IMFPMediaItem pMediaItem;
    }

    /// <summary>
    /// Unlike the other media-item events, this one also carries dwUserData, pointer sized like the
    /// one in the credential event.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_MEDIAITEM_CREATED_EVENT
    {
        public MFP_EVENT_HEADER header;
        public IMFPMediaItem pMediaItem;
        public nuint dwUserData;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_MEDIAITEM_SET_EVENT
    {
        public MFP_EVENT_HEADER header;
        public IMFPMediaItem pMediaItem;
    }

    /// <summary>
    /// MFEventType is a plain uint rather than an enum, so any value passes through unchecked;
    /// pMFMediaEvent and pMediaItem are COM references.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_MF_EVENT
    {
        public MFP_EVENT_HEADER header;
        public uint MFEventType;
        public IMFMediaEvent pMFMediaEvent;
        public IMFPMediaItem pMediaItem;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_PAUSE_EVENT
    {
        public MFP_EVENT_HEADER header;
        public IMFPMediaItem pMediaItem;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_PLAYBACK_ENDED_EVENT
    {
        public MFP_EVENT_HEADER header;
        public IMFPMediaItem pMediaItem;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_PLAY_EVENT
    {
        public MFP_EVENT_HEADER header;
        public IMFPMediaItem pMediaItem;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_POSITION_SET_EVENT
    {
        public MFP_EVENT_HEADER header;
        public IMFPMediaItem pMediaItem;
    }

    /// <summary>
    /// flRate is a 32-bit float and nothing in the struct limits its range.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_RATE_SET_EVENT
    {
        public MFP_EVENT_HEADER header;
        public IMFPMediaItem pMediaItem;
        public float flRate;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFP_STOP_EVENT
    {
        public MFP_EVENT_HEADER header;
        public IMFPMediaItem pMediaItem;
    }

    /// <summary>
    /// Explicit layout puts both members at offset 0, so an entry holds either an ARGB or an AYCbCr
    /// value in the same bytes; writing one overwrites the other, the struct is as large as the
    /// larger member, and nothing records which form is present.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFPaletteEntry
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public MFARGB ARGB;
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        public MFAYUVSample AYCbCr;
    }

    /// <summary>
    /// Width and Height are unsigned, so they cannot hold negative sizes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFPinholeCameraIntrinsic_IntrinsicModel
    {
        public uint Width;
        public uint Height;
        public MFCameraIntrinsic_PinholeCameraModel CameraModel;
        public MFCameraIntrinsic_DistortionModel DistortionModel;
    }

    /// <summary>
    /// FORWARD is 0, so a zero-initialized direction is forward.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFRATE_DIRECTION : int
    {
        MFRATE_FORWARD = 0,
        MFRATE_REVERSE = 1,
    }

    /// <summary>
    /// dwRRComponents pairs with pRRComponents as its element count: with a count of 3,
    /// pRRComponents[0] through pRRComponents[2] are read. The pointer is raw unmanaged memory, so
    /// it must stay allocated, and any managed buffer behind it pinned, while the struct is in use.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFRR_COMPONENTS
    {
        public uint dwRRInfoVersion;
        public uint dwRRComponents;
        public unsafe MFRR_COMPONENT_HASH_INFO* pRRComponents;
    }

    /// <summary>
    /// ulReason is a raw uint, so the type does not check its bits.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFRR_COMPONENT_HASH_INFO
    {
        public uint ulReason;
        public __char_43 rgHeaderHash;
        public __char_43 rgPublicKeyHash;
        public __char_260 wszName;
    }

    /// <summary>
    /// Keeps a ratio as two unsigned integers, which represents a value such as 30000/1001 (about
    /// 29.97) exactly; the division is left to the reader, and the struct itself allows a
    /// Denominator of 0.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFRatio
    {
        public uint Numerator;
        public uint Denominator;
    }

    /// <summary>
    /// The only member is 1, so the zero value has no name here and a zero argument means no flag.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFSESSION_GETFULLTOPOLOGY_FLAGS : int
    {
        MFSESSION_GETFULLTOPOLOGY_CURRENT = 1,
    }

    /// <summary>
    /// Flags are separate bits and combine with OR: IMMEDIATE | CLEAR_CURRENT gives 5.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFSESSION_SETTOPOLOGY_FLAGS : int
    {
        MFSESSION_SETTOPOLOGY_IMMEDIATE = 1,
        MFSESSION_SETTOPOLOGY_NORESOLUTION = 2,
        MFSESSION_SETTOPOLOGY_CLEAR_CURRENT = 4,
    }

    /// <summary>
    /// INITIATED is 0, so a zero-initialized status reads as initiated rather than completed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFSHUTDOWN_STATUS : int
    {
        MFSHUTDOWN_INITIATED = 0,
        MFSHUTDOWN_COMPLETED = 1,
    }

    /// <summary>
    /// LAST shares the value 3 with TRANSCRYPT, so the two compare equal: a switch cannot list both
    /// as cases, and ToString on 3 may return either name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFSINK_WMDRMACTION : int
    {
        MFSINK_WMDRMACTION_UNDEFINED = 0,
        MFSINK_WMDRMACTION_ENCODE = 1,
        MFSINK_WMDRMACTION_TRANSCODE = 2,
        MFSINK_WMDRMACTION_TRANSCRYPT = 3,
        MFSINK_WMDRMACTION_LAST = 3,
    }

    /// <summary>
    /// Values run consecutively from 0, so DEFAULT is what a zero-initialized marker type reads as.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFSTREAMSINK_MARKER_TYPE : int
    {
        MFSTREAMSINK_MARKER_DEFAULT = 0,
        MFSTREAMSINK_MARKER_ENDOFSEGMENT = 1,
        MFSTREAMSINK_MARKER_TICK = 2,
        MFSTREAMSINK_MARKER_EVENT = 3,
    }

    /// <summary>
    /// UsesProvidedAllocator is 0 and therefore the default value.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFSampleAllocatorUsage : int
    {
        MFSampleAllocatorUsage_UsesProvidedAllocator = 0,
        MFSampleAllocatorUsage_UsesCustomAllocator = 1,
        MFSampleAllocatorUsage_DoesNotAllocate = 2,
    }

    /// <summary>
    /// NONE is 0, so a zero-initialized scheme field reads as NONE.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFSampleEncryptionProtectionScheme : int
    {
        MF_SAMPLE_ENCRYPTION_PROTECTION_SCHEME_NONE = 0,
        MF_SAMPLE_ENCRYPTION_PROTECTION_SCHEME_AES_CTR = 1,
        MF_SAMPLE_ENCRYPTION_PROTECTION_SCHEME_AES_CBC = 2,
    }

    /// <summary>
    /// Three 4-byte floats in order, 12 bytes with no padding under sequential layout.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFSampleExtensionPsnrYuv
    {
        public float psnrY;
        public float psnrU;
        public float psnrV;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFSensorDeviceMode : int
    {
        MFSensorDeviceMode_Controller = 0,
        MFSensorDeviceMode_Shared = 1,
    }

    /// <summary>
    /// Unknown is 0, so an uninitialized value reads as Unknown.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFSensorDeviceType : int
    {
        MFSensorDeviceType_Unknown = 0,
        MFSensorDeviceType_Device = 1,
        MFSensorDeviceType_MediaSource = 2,
        MFSensorDeviceType_FrameProvider = 3,
        MFSensorDeviceType_SensorTransform = 4,
    }

    /// <summary>
    /// Unknown is 0 here too and is the default.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFSensorStreamType : int
    {
        MFSensorStreamType_Unknown = 0,
        MFSensorStreamType_Input = 1,
        MFSensorStreamType_Output = 2,
    }

    /// <summary>
    /// The single member is 1; zero has no name.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFSequencerTopologyFlags : int
    {
        SequencerTopologyFlags_Last = 1,
    }

    /// <summary>
    /// MFTIMER_RELATIVE is the only flag, so passing 0 sets none.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFTIMER_FLAGS : int
    {
        MFTIMER_RELATIVE = 1,
    }

    /// <summary>
    /// DEFAULT is 0, matching a zero-initialized mode.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFTOPOLOGY_DXVA_MODE : int
    {
        MFTOPOLOGY_DXVA_DEFAULT = 0,
        MFTOPOLOGY_DXVA_NONE = 1,
        MFTOPOLOGY_DXVA_FULL = 2,
    }

    /// <summary>
    /// SOFTWARE_ONLY is 0, so a zero-initialized mode selects it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFTOPOLOGY_HARDWARE_MODE : int
    {
        MFTOPOLOGY_HWMODE_SOFTWARE_ONLY = 0,
        MFTOPOLOGY_HWMODE_USE_HARDWARE = 1,
        MFTOPOLOGY_HWMODE_USE_ONLY_HARDWARE = 2,
    }

    /// <summary>
    /// attrType sits beside the union, but nothing in the struct ties the member written to
    /// attrType, so writer and reader must agree on it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFTOPONODE_ATTRIBUTE_UPDATE
    {
        public ulong NodeId;
        public global::System.Guid guidAttributeKey;
        public MF_ATTRIBUTE_TYPE attrType;
        public _Anonymous_e__Union Anonymous;
        /// <summary>
        /// u32, u64 and d all start at offset 0 and share eight bytes. Writing u32 changes only the
        /// low four bytes on little-endian Windows: if u64 held 0x1_0000_0005, setting u32 to 7
        /// leaves u64 reading 0x1_0000_0007. Reading d after writing u64 reinterprets the bits
        /// rather than converting the number.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct _Anonymous_e__Union
        {
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public uint u32;
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public ulong u64;
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public double d;
        }
    }

    /// <summary>
    /// NONE is 0 and the default.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFT_AUDIO_DECODER_DEGRADATION_REASON : int
    {
        MFT_AUDIO_DECODER_DEGRADATION_REASON_NONE = 0,
        MFT_AUDIO_DECODER_DEGRADATION_REASON_LICENSING_REQUIREMENT = 1,
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFT_AUDIO_DECODER_DEGRADATION_TYPE : int
    {
        MFT_AUDIO_DECODER_DEGRADATION_TYPE_NONE = 0,
        MFT_AUDIO_DECODER_DEGRADATION_TYPE_DOWNMIX2CHANNEL = 1,
        MFT_AUDIO_DECODER_DEGRADATION_TYPE_DOWNMIX6CHANNEL = 2,
        MFT_AUDIO_DECODER_DEGRADATION_TYPE_DOWNMIX8CHANNEL = 3,
    }

    /// <summary>
    /// PRODUCE_TAILS is 0 and therefore the default drain type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFT_DRAIN_TYPE : int
    {
        MFT_DRAIN_PRODUCE_TAILS = 0,
        MFT_DRAIN_NO_TAILS = 1,
    }

    /// <summary>
    /// An 8-byte long followed by four 4-byte uints gives 24 bytes under sequential layout, with no
    /// padding needed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFT_INPUT_STREAM_INFO
    {
        public long hnsMaxLatency;
        public uint dwFlags;
        public uint cbSize;
        public uint cbMaxLookahead;
        public uint cbAlignment;
    }

    /// <summary>
    /// pSample and pEvents are COM references, so the struct is marshaled rather than copied byte
    /// for byte; dwStatus is a plain uint.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFT_OUTPUT_DATA_BUFFER
    {
        public uint dwStreamID;
        public IMFSample pSample;
        public uint dwStatus;
        public IMFCollection pEvents;
    }

    /// <summary>
    /// Three 4-byte uints, 12 bytes in all.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFT_OUTPUT_STREAM_INFO
    {
        public uint dwFlags;
        public uint cbSize;
        public uint cbAlignment;
    }

    /// <summary>
    /// Two GUIDs of 16 bytes each, 32 bytes in all.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFT_REGISTER_TYPE_INFO
    {
        public global::System.Guid guidMajorType;
        public global::System.Guid guidSubtype;
    }

    /// <summary>
    /// cInTypes and cOutTypes pair with pInTypes and pOutTypes as counts: with cInTypes of 2,
    /// pInTypes[0] and pInTypes[1] are read. The raw pointers must stay valid, and any managed
    /// arrays pinned, for as long as the struct is used.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFT_REGISTRATION_INFO
    {
        public global::System.Guid clsid;
        public global::System.Guid guidCategory;
        public uint uiFlags;
        public Windows.Win32.Foundation.PCWSTR pszName;
        public uint cInTypes;
        public unsafe MFT_REGISTER_TYPE_INFO* pInTypes;
        public uint cOutTypes;
        public unsafe MFT_REGISTER_TYPE_INFO* pOutTypes;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFT_STREAM_STATE_PARAM
    {
        public uint StreamId;
        public MF_STREAM_STATE State;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFVIDEOFORMAT
    {
        public uint dwSize;
        public MFVideoInfo videoInfo;
        public global::System.Guid guidFormat;
        public MFVideoCompressedInfo compressedInfo;
        public MFVideoSurfaceInfo surfaceInfo;
    }

    /// <summary>
    /// BaseView is 0 and so the default.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFVideo3DFormat : int
    {
        MFVideo3DSampleFormat_BaseView = 0,
        MFVideo3DSampleFormat_MultiView = 1,
        MFVideo3DSampleFormat_Packed_LeftRight = 2,
        MFVideo3DSampleFormat_Packed_TopBottom = 3,
    }

    /// <summary>
    /// Members are declared out of order, MultiView = 1 before Packed = 0, so the zero default is
    /// Packed, not the first member listed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFVideo3DSampleFormat : int
    {
        MFSampleExtension_3DVideo_MultiView = 1,
        MFSampleExtension_3DVideo_Packed = 0,
    }

    /// <summary>
    /// The bitmap union holds either an HDC or a raw surface pointer in the same bytes and records
    /// no choice; GetBitmapFromDC is the only field beside it that can.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFVideoAlphaBitmap
    {
        public Windows.Win32.Foundation.BOOL GetBitmapFromDC;
        public _bitmap_e__Union bitmap;
        /// <summary>
        /// The @ prefix is needed because params is a C# keyword; the field itself is named params.
        /// </summary>
        public MFVideoAlphaBitmapParams @params;
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public struct _bitmap_e__Union
        {
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public Windows.Win32.Graphics.Gdi.HDC hdc;
            /// <summary>
            /// A raw unmanaged pointer, so the runtime does no reference counting or lifetime
            /// tracking for it.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public unsafe Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9_unmanaged* pDDS;
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFVideoAlphaBitmapParams
    {
        public uint dwFlags;
        /// <summary>
        /// COLORREF is a packed 32-bit color value.
        /// </summary>
        public Windows.Win32.Foundation.COLORREF clrSrcKey;
        public Windows.Win32.Foundation.RECT rcSrc;
        public MFVideoNormalizedRect nrcDest;
        public float fAlpha;
        public uint dwFilterMode;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFVideoArea
    {
        public MFOffset OffsetX;
        public MFOffset OffsetY;
        public Windows.Win32.Foundation.SIZE Area;
    }

    /// <summary>
    /// Mask 7 equals 1|2|4, so value &amp; Mask keeps only the mode bits: 0x0D &amp; 7 gives 5,
    /// PreservePicture combined with NonLinearStretch.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFVideoAspectRatioMode : int
    {
        MFVideoARMode_None = 0,
        MFVideoARMode_PreservePicture = 1,
        MFVideoARMode_PreservePixel = 2,
        MFVideoARMode_NonLinearStretch = 4,
        MFVideoARMode_Mask = 7,
    }

    /// <summary>
    /// Two longs and a uint make 20 bytes of data, padded to 24 for 8-byte alignment under
    /// sequential layout.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public struct MFVideoCompressedInfo
    {
        public long AvgBitrate;
        public long AvgBitErrorRate;
        public uint MaxKeyFrameSpacing;
    }

    /// <summary>
    /// AnalogProtected and DigitallyProtected are separate bits, and both set gives 3.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFVideoDRMFlags : int
    {
        MFVideoDRMFlag_None = 0,
        MFVideoDRMFlag_AnalogProtected = 1,
        MFVideoDRMFlag_DigitallyProtected = 2,
    }

    /// <summary>
    /// No member is 0, so default(MFVideoDSPMode) has no name; 1 and 4 are distinct bits and 5
    /// holds both.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum MFVideoDSPMode : int
    {
        MFVideoDSPMode_Passthrough = 1,
        MFVideoDSPMode_Stabilization = 4,
    }
}
