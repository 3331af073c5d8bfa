namespace Windows.Win32.System.Com
{
    /// <summary>Encodes the type of an interface.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("0000000C-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    public interface IStream : ISequentialStream
    {
        /// <summary>
        /// Redeclared with new because a COM import interface does not take its base interface's
        /// vtable slots. Read and Write must stay first and in this order, so that Seek falls in
        /// the slot after them. Moving or dropping either one shifts every later call onto the
        /// wrong native method. PreserveSig hands back the HRESULT, so failures do not throw. A
        /// success code other than S_OK, such as a short read at the end of the stream, reaches the
        /// caller instead of being swallowed. pcbRead may be null when the count is not needed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new unsafe Windows.Win32.Foundation.HRESULT Read(void* pv, uint cb, [global::System.Runtime.InteropServices.Optional] uint* pcbRead);

        /// <summary>
        /// Keep this in the second slot, for the same reason as Read. The caller must check the
        /// returned HRESULT itself. pcbWritten may be null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new unsafe Windows.Win32.Foundation.HRESULT Write(void* pv, uint cb, [global::System.Runtime.InteropServices.Optional] uint* pcbWritten);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-istream-seek">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        unsafe void Seek(long dlibMove, global::System.IO.SeekOrigin dwOrigin, [global::System.Runtime.InteropServices.Optional] ulong* plibNewPosition);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-istream-setsize">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void SetSize(ulong libNewSize);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-istream-copyto">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        unsafe void CopyTo(Windows.Win32.System.Com.IStream pstm, ulong cb, [global::System.Runtime.InteropServices.Optional] ulong* pcbRead, [global::System.Runtime.InteropServices.Optional] ulong* pcbWritten);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-istream-commit">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void Commit([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] Windows.Win32.System.Com.STGC grfCommitFlags);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-istream-revert">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void Revert();

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-istream-lockregion">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void LockRegion(ulong libOffset, ulong cb, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] Windows.Win32.System.Com.LOCKTYPE dwLockType);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-istream-unlockregion">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void UnlockRegion(ulong libOffset, ulong cb, uint dwLockType);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-istream-stat">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        unsafe void Stat(Windows.Win32.System.Com.STATSTG* pstatstg, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U4)] Windows.Win32.System.Com.STATFLAG grfStatFlag);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-istream-clone">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void Clone(out Windows.Win32.System.Com.IStream ppstm);
    }


    /// <summary>The <c>ISequentialStream</c> interface supports sequential read and write access to streams.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    public interface ISequentialStream
    {
        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-isequentialstream-read">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe Windows.Win32.Foundation.HRESULT Read(void* pv, uint cb, [global::System.Runtime.InteropServices.Optional] uint* pcbRead);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-isequentialstream-write">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        unsafe Windows.Win32.Foundation.HRESULT Write(void* pv, uint cb, [global::System.Runtime.InteropServices.Optional] uint* pcbWritten);
    }


    /// <summary>Defines the types of connections to a class object.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [global::System.Flags]
    public enum REGCLS : int
    {
        /// <summary>
        /// Zero means no bits are set, so a bitwise AND or HasFlag cannot detect it. Compare the
        /// whole value to it instead.
        /// </summary>
        REGCLS_SINGLEUSE = 0,

        REGCLS_MULTIPLEUSE = 0x1,

        REGCLS_MULTI_SEPARATE = 0x2,

        /// <summary>
        /// The values combine as bits; for example, REGCLS_MULTIPLEUSE | REGCLS_SUSPENDED gives
        /// 0x5.
        /// </summary>
        REGCLS_SUSPENDED = 0x4,

        REGCLS_SURROGATE = 0x8,

        REGCLS_AGILE = 0x10,
    }

    /// <summary>
    /// The native vtable is matched by declaration order, not by name. GetClassID from IPersist
    /// must stay in the first slot, followed by IsDirty, Load, Save and GetSizeMax. IsDirty keeps
    /// its HRESULT because S_FALSE, meaning nothing changed since the last save, is a success code
    /// the marshaller would otherwise hide.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("00000109-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    public interface IPersistStream : IPersist
    {
        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-ipersiststream-getclassid">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        unsafe new void GetClassID(global::System.Guid* pClassID);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-ipersiststream-isdirty">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        new Windows.Win32.Foundation.HRESULT IsDirty();

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-ipersiststream-load">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void Load(Windows.Win32.System.Com.IStream pStm);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-ipersiststream-save">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void Save(Windows.Win32.System.Com.IStream pStm, Windows.Win32.Foundation.BOOL fClearDirty);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-ipersiststream-getsizemax">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void GetSizeMax(out ulong pcbSize);
    }


    /// <summary>The <c>IRunningObjectTable</c> interface manages the global Running Object Table (ROT).</summary>
    /// <remarks>
    /// <para>The Running Object Table of a process lets objects be shared by multiple clients and servers. The concepts of monikers and running objects are related. The ROT maps the monikers to the running objects, and clients can use that mapping to look up specific objects and connect to an already executing object.</para>
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.Guid("00000010-0000-0000-C000-000000000046")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    public interface IRunningObjectTable
    {
        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-irunningobjecttable-register">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void Register(Windows.Win32.System.Com.ROT_FLAGS grfFlags, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkObject, Windows.Win32.System.Com.IMoniker pmkObjectName, out uint pdwRegister);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-irunningobjecttable-revoke">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void Revoke(uint dwRegister);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-irunningobjecttable-isrunning">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        Windows.Win32.Foundation.HRESULT IsRunning(Windows.Win32.System.Com.IMoniker pmkObjectName);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-irunningobjecttable-getobject">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void GetObject(Windows.Win32.System.Com.IMoniker pmkObjectName, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppunkObject);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-irunningobjecttable-notechangetime">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        unsafe void NoteChangeTime(uint dwRegister, global::System.Runtime.InteropServices.ComTypes.FILETIME* pfiletime);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-irunningobjecttable-gettimeoflastchange">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        unsafe void GetTimeOfLastChange(Windows.Win32.System.Com.IMoniker pmkObjectName, global::System.Runtime.InteropServices.ComTypes.FILETIME* pfiletime);

        /// <summary>
        /// <para>
        ///   <see href="https://learn.microsoft.com/windows/win32/api/objidl/nf-objidl-irunningobjecttable-enumrunning">Learn more about this API from docs.microsoft.com</see>.</para>
        /// </summary>
        void EnumRunning(out Windows.Win32.System.Com.IEnumMoniker ppenumMoniker);
    }


    /// <summary>Represents the bounds of one dimension of a safe array.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public struct SAFEARRAYBOUND
    {
        /// <summary>
        /// Unsigned element count. Zero gives an empty dimension with no valid index.
        /// </summary>
        public uint cElements;
        /// <summary>
        /// Signed, so a dimension may start below zero. The last index is lLbound + cElements - 1;
        /// for example, lLbound -2 with cElements 5 covers -2 through 2.
        /// </summary>
        public int lLbound;
    }


    /// <summary>Flags that control how an object is registered in the Running Object Table.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [global::System.Flags]
    public enum ROT_FLAGS : uint
    {
        /// <summary>
        /// The values combine as bits; both flags together give 0x3.
        /// </summary>
        ROTFLAGS_REGISTRATIONKEEPSALIVE = 0x1,

        ROTFLAGS_ALLOWANYCLIENT = 0x2,
    }


    /// <summary>Types of region locking supported by a stream.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum LOCKTYPE : int
    {
        /// <summary>
        /// These values are powers of two, but the type is not marked as flags. LockRegion marshals
        /// the chosen value as a 4-byte unsigned integer.
        /// </summary>
        LOCK_WRITE = 1,

        LOCK_EXCLUSIVE = 2,

        LOCK_ONLYONCE = 4,
    }


    /// <summary>Controls which information is returned in a <c>STATSTG</c> structure.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum STATFLAG : int
    {
        /// <summary>
        /// With the default, STATSTG.pwcsName is allocated for the caller, who must free it with
        /// CoTaskMemFree. STATFLAG_NONAME skips both the name and the allocation.
        /// </summary>
        STATFLAG_DEFAULT = 0,

        STATFLAG_NONAME = 1,

        STATFLAG_NOOPEN = 2,
    }


    /// <summary>Conditions for committing a transacted storage or stream.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [global::System.Flags]
    public enum STGC : int
    {
        /// <summary>
        /// Zero is the absence of every other bit, so a bitwise AND cannot detect it.
        /// </summary>
        STGC_DEFAULT = 0,

        STGC_OVERWRITE = 0x1,

        STGC_ONLYIFCURRENT = 0x2,

        /// <summary>
        /// The values combine as bits; for example, STGC_OVERWRITE | STGC_ONLYIFCURRENT gives 0x3.
        /// </summary>
        STGC_DANGEROUSLYCOMMITMERELYTODISKCACHE = 0x4,

        STGC_CONSOLIDATE = 0x8,
    }


    /// <summary>Access mode flags for storage and stream objects.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [global::System.Flags]
    public enum STGM : uint
    {
        /// <summary>
        /// STGM_DIRECT, STGM_READ and STGM_FAILIFTHERE are all zero. Each is the default of its
        /// group and is in effect exactly when none of that group's bits are set. Test for them by
        /// masking the group and comparing, not with AND.
        /// </summary>
        STGM_DIRECT = 0x0,

        STGM_TRANSACTED = 0x10000,

        STGM_SIMPLE = 0x8000000,

        /// <summary>
        /// The access mode is a value held in the low two bits, not a set of independent flags: 0
        /// is read, 1 is write and 2 is read-write.
        /// </summary>
        STGM_READ = 0x0,

        STGM_WRITE = 0x1,

        STGM_READWRITE = 0x2,

        /// <summary>
        /// The share modes form a value in bits 0x70. STGM_SHARE_DENY_READ (0x30) contains the bits
        /// of both STGM_SHARE_DENY_WRITE (0x20) and STGM_SHARE_EXCLUSIVE (0x10). Test a share mode
        /// by masking with 0x70 and comparing for equality.
        /// </summary>
        STGM_SHARE_DENY_NONE = 0x40,

        STGM_SHARE_DENY_READ = 0x30,

        STGM_SHARE_DENY_WRITE = 0x20,

        STGM_SHARE_EXCLUSIVE = 0x10,

        STGM_PRIORITY = 0x40000,

        STGM_DELETEONRELEASE = 0x4000000,

        STGM_NOSCRATCH = 0x100000,

        /// <summary>
        /// A typical combination: STGM_READWRITE | STGM_SHARE_EXCLUSIVE | STGM_CREATE gives 0x1012.
        /// </summary>
        STGM_CREATE = 0x1000,

        STGM_CONVERT = 0x20000,

        STGM_FAILIFTHERE = 0x0,

        STGM_NOSNAPSHOT = 0x200000,

        STGM_DIRECT_SWMR = 0x400000,
    }


    /// <summary>Target platform of a type library.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum SYSKIND : int
    {
        /// <summary>
        /// The values must match the native numbering. SYS_WIN64 is 3 because it follows SYS_MAC.
        /// </summary>
        SYS_WIN16 = 0,

        SYS_WIN32 = 1,

        SYS_MAC = 2,

        SYS_WIN64 = 3,
    }


    /// <summary>Attributes of a type library.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public struct TLIBATTR
    {
        /// <summary>
        /// Fields are laid out in declaration order to match the native structure. Reordering or
        /// resizing any field shifts every field after it.
        /// </summary>
        public global::System.Guid guid;
        public uint lcid;
        public Windows.Win32.System.Com.SYSKIND syskind;
        /// <summary>
        /// The version is split across two fields, so version 2.5 is wMajorVerNum 2 and
        /// wMinorVerNum 5.
        /// </summary>
        public ushort wMajorVerNum;
        public ushort wMinorVerNum;
        public ushort wLibFlags;
    }


    /// <summary>Attributes of a type description.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public struct TYPEATTR
    {
        public global::System.Guid guid;
        public uint lcid;
        /// <summary>
        /// Holds its place so that the following fields keep their native offsets.
        /// </summary>
        public uint dwReserved;
        public int memidConstructor;
        public int memidDestructor;
        public Windows.Win32.Foundation.PWSTR lpstrSchema;
        public uint cbSizeInstance;
        public Windows.Win32.System.Com.TYPEKIND typekind;
        /// <summary>
        /// These counts are 16-bit, so each is limited to 65535.
        /// </summary>
        public ushort cFuncs;
        public ushort cVars;
        public ushort cImplTypes;
        /// <summary>
        /// Size of the virtual function table in bytes. Dividing by the pointer size gives the slot
        /// count; for example, 56 / 8 = 7 slots in a 64-bit process.
        /// </summary>
        public ushort cbSizeVft;
        public ushort cbAlignment;
        public ushort wTypeFlags;
        public ushort wMajorVerNum;
        public ushort wMinorVerNum;
        /// <summary>
        /// Meaningful only when typekind is TKIND_ALIAS.
        /// </summary>
        public Windows.Win32.System.Com.TYPEDESC tdescAlias;
        public Windows.Win32.System.Com.IDLDESC idldescType;
    }


    /// <summary>Describes the type of a variable, a parameter or the return value of a function.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct TYPEDESC
    {
        /// <summary>
        /// The union comes before vt to match the native layout. Which union member is valid
        /// depends on vt.
        /// </summary>
        public _Anonymous_e__Union Anonymous;

        public Windows.Win32.System.Variant.VARENUM vt;

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        public struct _Anonymous_e__Union
        {
            /// <summary>
            /// Used when vt is VT_PTR or VT_SAFEARRAY, and the chain can nest. A pointer to a
            /// pointer to a long is VT_PTR, whose lptdesc is VT_PTR, whose lptdesc is VT_I4.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public TYPEDESC* lptdesc;

            /// <summary>
            /// Used when vt is VT_CARRAY.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public Windows.Win32.System.Ole.ARRAYDESC* lpadesc;

            /// <summary>
            /// Used when vt is VT_USERDEFINED. It shares storage with the pointers, so in a 64-bit
            /// process it covers only the low 4 of the 8 bytes.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public uint hreftype;
        }
    }


    /// <summary>Kinds of types described in a type library.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum TYPEKIND : int
    {
        TKIND_ENUM = 0,

        TKIND_RECORD = 1,

        TKIND_MODULE = 2,

        TKIND_INTERFACE = 3,

        TKIND_DISPATCH = 4,

        TKIND_COCLASS = 5,

        TKIND_ALIAS = 6,

        TKIND_UNION = 7,

        /// <summary>
        /// A count of the kinds above rather than a kind itself. Any value at or above it is out of
        /// range.
        /// </summary>
        TKIND_MAX = 8,
    }


    /// <summary>Describes a variable, constant or data member.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public unsafe struct VARDESC_unmanaged
    {
        public int memid;
        public Windows.Win32.Foundation.PWSTR lpstrSchema;
        /// <summary>
        /// Which member applies depends on varkind.
        /// </summary>
        public _Anonymous_e__Union_unmanaged Anonymous;
        public Windows.Win32.System.Com.ELEMDESC_unmanaged elemdescVar;
        /// <summary>
        /// WORD-sized to match the native field.
        /// </summary>
        public Windows.Win32.System.Com.VARFLAGS wVarFlags;
        public Windows.Win32.System.Com.VARKIND varkind;

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        public struct _Anonymous_e__Union_unmanaged
        {
            /// <summary>
            /// Valid for VAR_PERINSTANCE. It gives the variable's offset within the instance.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public uint oInst;

            /// <summary>
            /// Valid for VAR_CONST. It points to the constant's value.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public Windows.Win32.System.Variant.VARIANT_unmanaged* lpvarValue;
        }
    }


    /// <summary>Flags describing a variable.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum VARFLAGS : ushort
    {
        /// <summary>
        /// The values combine as bits; for example, VARFLAG_FREADONLY | VARFLAG_FHIDDEN gives 0x41.
        /// </summary>
        VARFLAG_FREADONLY = 0x1,

        VARFLAG_FSOURCE = 0x2,

        VARFLAG_FBINDABLE = 0x4,

        VARFLAG_FREQUESTEDIT = 0x8,

        VARFLAG_FDISPLAYBIND = 0x10,

        VARFLAG_FDEFAULTBIND = 0x20,

        VARFLAG_FHIDDEN = 0x40,

        VARFLAG_FRESTRICTED = 0x80,

        VARFLAG_FDEFAULTCOLLELEM = 0x100,

        VARFLAG_FUIDEFAULT = 0x200,

        VARFLAG_FNONBROWSABLE = 0x400,

        VARFLAG_FREPLACEABLE = 0x800,

        VARFLAG_FIMMEDIATEBIND = 0x1000,
    }


    /// <summary>Kinds of variables.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    public enum VARKIND : int
    {
        VAR_PERINSTANCE = 0,

        VAR_STATIC = 1,

        VAR_CONST = 2,

        VAR_DISPATCH = 3,
    }
}
