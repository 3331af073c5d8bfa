namespace Windows.Win32.Graphics.Direct3D
{
    //
    // Structs
    //

    /// <summary>
    /// <para>Matrix size and content.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3DMATRIX
    {
        /// <summary>
        /// Only the inner union has explicit layout. D3DMATRIX itself is one field wide, so its
        /// size is the union's 64 bytes.
        /// </summary>
        public _Anonymous_e__Union Anonymous;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        public partial struct _Anonymous_e__Union
        {
            /// <summary>
            /// Both union members start at offset 0, so the named fields and the array m are two
            /// views of the same 64 bytes. Writing _12 changes m element 1, and the reverse also
            /// holds.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public _Anonymous_e__Struct Anonymous;
            /// <summary>
            /// The array m covers 16 floats, or 64 bytes, in the same order as _11 through _44.
            /// Element index equals (row - 1) * 4 + (column - 1), so _23 is element 6.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffset(0)]
            public __float_16 m;
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
            public partial struct _Anonymous_e__Struct
            {
                /// <summary>
                /// In each field name, the first digit is the row and the second is the column.
                /// Fields are declared row by row, and the m array depends on that order.
                /// </summary>
                public float _11;
                public float _12;
                public float _13;
                public float _14;
                /// <summary>
                /// The second row starts here, at byte offset 16.
                /// </summary>
                public float _21;
                public float _22;
                public float _23;
                public float _24;
                /// <summary>
                /// The third row starts here, at byte offset 32.
                /// </summary>
                public float _31;
                public float _32;
                public float _33;
                public float _34;
                /// <summary>
                /// The fourth row starts here, at byte offset 48.
                /// </summary>
                public float _41;
                public float _42;
                public float _43;
                public float _44;
            }

        }

    }

    /// <summary>
    /// <para>3D vector.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3DVECTOR
    {
        /// <summary>
        /// <para>Distance along x-axis.</para>
        /// </summary>
        public float x;
        /// <summary>
        /// <para>Distance along the y-axis.</para>
        /// </summary>
        public float y;
        /// <summary>
        /// <para>Distance along the z-axis.</para>
        /// </summary>
        public float z;
    }

    //
    // Interfaces
    //

    /// <summary>
    /// <para>The ID3DBlob interface describes a binary large object (BLOB). </para>
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    [global::System.Runtime.InteropServices.GuidAttribute("8BA5FB08-5195-40E2-AC58-0D989C3A0102")]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public unsafe partial interface ID3DBlob
    {
        /// <summary>
        /// PreserveSig makes the call return the native pointer as is, with no HRESULT check. The
        /// pointer belongs to the blob and must not be used after the blob is released.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public void* GetBufferPointer();
        /// <summary>
        /// The size is a byte count, typed nuint to match the native SIZE_T width. A blob can
        /// report zero, so check the size before reading through the pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        public nuint GetBufferSize();
    }

}

namespace Windows.Win32.Graphics.Direct3D12
{
    /// <summary>
    /// <para>Specifies memory and cache-awareness for a resource barrier. This determines the scope of a resource barrier synchronization and cache flush effects and allows the implementation to throttle synchronization and cache operations.</para>
    /// <para>See <see href="https://learn.microsoft.com/windows/win32/api/d3d12/ne-d3d12-d3d12_barrier_access#constants">D3D12_BARRIER_ACCESS enumeration</see> for more details.</para>
    /// </summary>
    [global::System.FlagsAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_BARRIER_ACCESS : int
    {
        /// <summary>
        /// COMMON is zero, so HasFlag(D3D12_BARRIER_ACCESS_COMMON) is true for every value. To
        /// detect COMMON, compare with == instead.
        /// </summary>
        D3D12_BARRIER_ACCESS_COMMON = 0x0,
        /// <summary>
        /// Each access bit from here up to 0x400000 is a distinct power of two and can be
        /// OR-combined.
        /// </summary>
        D3D12_BARRIER_ACCESS_VERTEX_BUFFER = 0x1,
        D3D12_BARRIER_ACCESS_CONSTANT_BUFFER = 0x2,
        D3D12_BARRIER_ACCESS_INDEX_BUFFER = 0x4,
        D3D12_BARRIER_ACCESS_RENDER_TARGET = 0x8,
        D3D12_BARRIER_ACCESS_UNORDERED_ACCESS = 0x10,
        D3D12_BARRIER_ACCESS_DEPTH_STENCIL_WRITE = 0x20,
        D3D12_BARRIER_ACCESS_DEPTH_STENCIL_READ = 0x40,
        D3D12_BARRIER_ACCESS_SHADER_RESOURCE = 0x80,
        /// <summary>
        /// Bits continue doubling from here. 0x100 | 0x400 gives stream output plus copy
        /// destination.
        /// </summary>
        D3D12_BARRIER_ACCESS_STREAM_OUTPUT = 0x100,
        /// <summary>
        /// <para>The alias (deprecated) for this value is D3D12_BARRIER_ACCESS_PREDICATION. These all refer to the IndirectArgumentBuffer resource state used with ExecuteIndirect, not the predication state used with SetPredication.</para>
        /// </summary>
        D3D12_BARRIER_ACCESS_INDIRECT_ARGUMENT = 0x200,
        /// <summary>
        /// This name has the same value as D3D12_BARRIER_ACCESS_INDIRECT_ARGUMENT. Enum.ToString
        /// may print either name for 0x200. A switch with cases for both names fails to compile as
        /// a duplicate case label.
        /// </summary>
        D3D12_BARRIER_ACCESS_PREDICATION = 0x200,
        D3D12_BARRIER_ACCESS_COPY_DEST = 0x400,
        D3D12_BARRIER_ACCESS_COPY_SOURCE = 0x800,
        D3D12_BARRIER_ACCESS_RESOLVE_DEST = 0x1000,
        D3D12_BARRIER_ACCESS_RESOLVE_SOURCE = 0x2000,
        D3D12_BARRIER_ACCESS_RAYTRACING_ACCELERATION_STRUCTURE_READ = 0x4000,
        D3D12_BARRIER_ACCESS_RAYTRACING_ACCELERATION_STRUCTURE_WRITE = 0x8000,
        D3D12_BARRIER_ACCESS_SHADING_RATE_SOURCE = 0x10000,
        D3D12_BARRIER_ACCESS_VIDEO_DECODE_READ = 0x20000,
        /// <summary>
        /// Video decode, process and encode each take a separate read bit and write bit.
        /// </summary>
        D3D12_BARRIER_ACCESS_VIDEO_DECODE_WRITE = 0x40000,
        D3D12_BARRIER_ACCESS_VIDEO_PROCESS_READ = 0x80000,
        D3D12_BARRIER_ACCESS_VIDEO_PROCESS_WRITE = 0x100000,
        D3D12_BARRIER_ACCESS_VIDEO_ENCODE_READ = 0x200000,
        /// <summary>
        /// This is the highest ordinary bit. The bits between 0x800000 and 0x40000000 have no names
        /// here.
        /// </summary>
        D3D12_BARRIER_ACCESS_VIDEO_ENCODE_WRITE = 0x400000,
        /// <summary>
        /// <para>Represents no specified access or write-access in a SyncAfter, and represents full write access in under-specified split resource state transitions. See <see href="https://docs.microsoft.com/windows/win32/direct3d12/using-resource-barriers-to-synchronize-resource-states-in-direct3d-12#implicit-state-transitions">Resource remapping</see> for details on implicit resource state decay. See <see href="https://docs.microsoft.com/windows/win32/direct3d12/using-resource-barriers-to-synchronize-resource-states-in-direct3d-12#state-splitting">State splitting</see> for details on under-specified split resource state transitions.</para>
        /// </summary>
        D3D12_BARRIER_ACCESS_NO_ACCESS = unchecked((int)0x80000000),
    }

    /// <summary>
    /// <para>Describes a group of barriers that share the same BarrierType.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_BARRIER_GROUP
    {
        /// <summary>
        /// <para>A value from the D3D12_BARRIER_TYPE enumerated type that specifies the type of barrier.</para>
        /// </summary>
        public D3D12_BARRIER_TYPE Type;
        /// <summary>
        /// <para>The number of resource barrier descriptions in the D3D12_BARRIER_GROUP_0 union.</para>
        /// </summary>
        public uint NumBarriers;
        /// <summary>
        /// Only the pointer that matches Type is meaningful. GLOBAL uses pGlobalBarriers, TEXTURE
        /// uses pTextureBarriers and BUFFER uses pBufferBarriers. All three share offset 0, so
        /// setting one overwrites the others.
        /// </summary>
        public _Anonymous_e__Union Anonymous;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        public unsafe partial struct _Anonymous_e__Union
        {
            /// <summary>
            /// <para>A pointer to an array of D3D12_GLOBAL_BARRIER structures that describes resource barriers that act globally on all resources pending work issued before or after the barrier.</para>
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public D3D12_GLOBAL_BARRIER* pGlobalBarriers;
            /// <summary>
            /// <para>A pointer to an array of D3D12_TEXTURE_BARRIER structures, each of which describes a resource barrier that acts on a subresource of the specified texture.</para>
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public D3D12_TEXTURE_BARRIER_unmanaged* pTextureBarriers;
            /// <summary>
            /// <para>A pointer to an array of D3D12_BUFFER_BARRIER structures, each of which describes a resource barrier that acts on a specified buffer resource.</para>
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public D3D12_BUFFER_BARRIER_unmanaged* pBufferBarriers;
        }

    }

    /// <summary>
    /// <para>Specifies the layout of an image in memory. Different layouts have different optimality for various operations. An application may make an explicit layout transition using a <a href="https://docs.microsoft.com/windows/desktop/api/d3d12/ns-d3d12-d3d12_texture_barrier">D3D12_TEXTURE_BARRIER</a> structure, and an explicit layout transition may occur as part of a synchronization barrier. Refer to <a href="https://docs.microsoft.com/windows/desktop/direct3d12/image-layouts">Image layouts</a> for some of the advantages of using different layouts.</para>
    /// <para>See <see href="https://learn.microsoft.com/windows/win32/api/d3d12/ne-d3d12-d3d12_barrier_layout#constants">D3D12_BARRIER_LAYOUT enumeration</see> for more details.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_BARRIER_LAYOUT : int
    {
        /// <summary>
        /// UNDEFINED is -1, not 0. A default-initialized field therefore reads as COMMON (and
        /// PRESENT), never as UNDEFINED.
        /// </summary>
        D3D12_BARRIER_LAYOUT_UNDEFINED = -1,
        /// <summary>
        /// <para>The main layout used for indeterminate data access (incoherent access may be available in this layout).</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_COMMON = 0,
        /// <summary>
        /// <para>The alias (deprecated) for this value is D3D12_BARRIER_LAYOUT_COMMON. This is the same as the common state in the old resource model. This layout is required as part of a windowing model present operation. This layout is not a performant layout for any other share or access scenarios.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_PRESENT = 0,
        /// <summary>
        /// GENERIC_READ is 1, so values above COMMON begin here. A layout value is a single state,
        /// not a bit flag.
        /// </summary>
        D3D12_BARRIER_LAYOUT_GENERIC_READ = 1,
        /// <summary>
        /// <para>Optimal layout to use for performing rendering to a texture.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_RENDER_TARGET = 2,
        /// <summary>
        /// <para>Optimal layout for performing unordered access on texture data.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_UNORDERED_ACCESS = 3,
        /// <summary>
        /// <para>Optimal layout for performing depth write and stencil test on texture data.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_DEPTH_STENCIL_WRITE = 4,
        /// <summary>
        /// <para>Optimal layout for performing depth test. This includes shader or fixed function stencil input.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_DEPTH_STENCIL_READ = 5,
        /// <summary>
        /// Texture layouts hold one value at a time, unlike the OR-able access flags.
        /// </summary>
        D3D12_BARRIER_LAYOUT_SHADER_RESOURCE = 6,
        /// <summary>
        /// <para>Optimal layout for performing a copy operation from this resource.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_COPY_SOURCE = 7,
        /// <summary>
        /// <para>Optimal layout for performing a copy operation to this resource.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_COPY_DEST = 8,
        /// <summary>
        /// <para>Optimal layout for performing resolve operations from this resource.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_RESOLVE_SOURCE = 9,
        /// <summary>
        /// <para>Optimal layout for performing resolve operations to this resource.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_RESOLVE_DEST = 10,
        /// <summary>
        /// SHADING_RATE_SOURCE sits between the resolve and video layouts. Do not assume grouping
        /// by category from the numeric order.
        /// </summary>
        D3D12_BARRIER_LAYOUT_SHADING_RATE_SOURCE = 11,
        /// <summary>
        /// <para>Optimal layout for performing video/media decode read from this resource.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_VIDEO_DECODE_READ = 12,
        /// <summary>
        /// <para>Optimal layout for performing video/media decode write to this resource.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_VIDEO_DECODE_WRITE = 13,
        /// <summary>
        /// <para>Optimal layout for performing video/media process read from this resource.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_VIDEO_PROCESS_READ = 14,
        /// <summary>
        /// <para>Optimal layout for performing video/media process write to this resource.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_VIDEO_PROCESS_WRITE = 15,
        /// <summary>
        /// <para>Optimal layout for performing video/media encode read from this resource.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_VIDEO_ENCODE_READ = 16,
        /// <summary>
        /// <para>Optimal layout for performing video/media encode write to this resource.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_VIDEO_ENCODE_WRITE = 17,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_COMMON, but only for direct queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_DIRECT_QUEUE_COMMON = 18,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_GENERIC_READ, but only for direct queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_DIRECT_QUEUE_GENERIC_READ = 19,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_UNORDERED_ACCESS, but only for direct queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_DIRECT_QUEUE_UNORDERED_ACCESS = 20,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_SHADER_RESOURCE, but only for direct queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_DIRECT_QUEUE_SHADER_RESOURCE = 21,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_COPY_SOURCE, but only for direct queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_DIRECT_QUEUE_COPY_SOURCE = 22,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_COPY_DEST, but only for direct queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_DIRECT_QUEUE_COPY_DEST = 23,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_COMMON, but only for compute queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_COMPUTE_QUEUE_COMMON = 24,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_GENERIC_READ, but only for compute queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_COMPUTE_QUEUE_GENERIC_READ = 25,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_UNORDERED_ACCESS, but only for compute queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_COMPUTE_QUEUE_UNORDERED_ACCESS = 26,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_SHADER_RESOURCE, but only for compute queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_COMPUTE_QUEUE_SHADER_RESOURCE = 27,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_COPY_SOURCE, but only for compute queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_COMPUTE_QUEUE_COPY_SOURCE = 28,
        /// <summary>
        /// <para>Identical in functionality to D3D12_BARRIER_LAYOUT_COPY_DEST, but only for compute queue usage even if enhanced barriers are disabled. This allows applications to remove queue layout toggling DX runtime resource state tracking costs.</para>
        /// </summary>
        D3D12_BARRIER_LAYOUT_COMPUTE_QUEUE_COPY_DEST = 29,
        /// <summary>
        /// The numbering skips from 29 to 31, so 30 has no name here. Code that loops over a
        /// contiguous range or indexes an array by layout value must allow for the gap.
        /// </summary>
        D3D12_BARRIER_LAYOUT_DIRECT_QUEUE_GENERIC_READ_COMPUTE_QUEUE_ACCESSIBLE = 31,
    }

    /// <summary>
    /// Defines a subresource range which are inclusive in all directions. This is what is specified by <a href="https://docs.microsoft.com/windows/desktop/api/d3d12/ns-d3d12-d3d12_texture_barrier">D3D12_TEXTURE_BARRIER</a> to control which subresource are part of the barrier, and is used by <a href="https://docs.microsoft.com/windows/desktop/api/d3d12/nf-d3d12-id3d12graphicscommandlist7-discardresource">ID3D12GraphicsCommandList7::DiscardResource</a>, which allows resource rectangles and subresource ranges to be discarded.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_BARRIER_SUBRESOURCE_RANGE
    {
        /// <summary>
        /// <para>Mip slice index. This is a special value D3D12_BARRIER_ALL_SUBRESOURCES (value 0xffffffff) to refer to all subresource ranges in a buffer/texture (this value is valid for both the Barrier and Discard APIs).</para>
        /// </summary>
        public uint IndexOrFirstMipLevel;
        /// <summary>
        /// NumMipLevels counts mips starting at IndexOrFirstMipLevel. With IndexOrFirstMipLevel 2
        /// and NumMipLevels 3, the range is mips 2, 3 and 4.
        /// </summary>
        public uint NumMipLevels;
        /// <summary>
        /// FirstArraySlice is a zero-based array index.
        /// </summary>
        public uint FirstArraySlice;
        /// <summary>
        /// NumArraySlices is a count, so the last slice is FirstArraySlice + NumArraySlices - 1.
        /// </summary>
        public uint NumArraySlices;
        /// <summary>
        /// FirstPlane selects a plane, such as depth versus stencil or luma versus chroma, in
        /// planar formats.
        /// </summary>
        public uint FirstPlane;
        /// <summary>
        /// NumPlanes counts planes from FirstPlane. A value of 0 covers no plane at all.
        /// </summary>
        public uint NumPlanes;
    }

    /// <summary>
    /// <para>Distinguishes between the three resource barrier structures D3D12_GLOBAL_BARRIER, D3D12_TEXTURE_BARRIER, and D3D12_BUFFER_BARRIER.</para>
    /// <para>See <see href="https://learn.microsoft.com/windows/win32/api/d3d12/ne-d3d12-d3d12_barrier_type#constants">D3D12_BARRIER_TYPE enumeration</see> for more details.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_BARRIER_TYPE : int
    {
        /// <summary>
        /// <para>Global barriers apply to all resources tracked by the runtime, and are typically very costly. Use Texture or Buffer resource barriers whenever possible.</para>
        /// </summary>
        D3D12_BARRIER_TYPE_GLOBAL = 0,
        /// <summary>
        /// TEXTURE must be paired with pTextureBarriers in D3D12_BARRIER_GROUP.
        /// </summary>
        D3D12_BARRIER_TYPE_TEXTURE = 1,
        /// <summary>
        /// BUFFER must be paired with pBufferBarriers in D3D12_BARRIER_GROUP.
        /// </summary>
        D3D12_BARRIER_TYPE_BUFFER = 2,
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_BLEND_DESC
    {
        /// <summary>
        /// <para>Specifies whether to use alpha-to-coverage as a multisampling technique when setting a pixel to a render target.</para>
        /// </summary>
        public Windows.Win32.Foundation.BOOL AlphaToCoverageEnable;
        /// <summary>
        /// <para>Specifies whether to enable independent blending in simultaneous render targets. Set to <strong>TRUE</strong> to enable independent blending. If set to <strong>FALSE</strong>, only the <strong>RenderTarget</strong>[0] members are used; <strong>RenderTarget</strong>[1..7] are ignored.</para>
        /// </summary>
        public Windows.Win32.Foundation.BOOL IndependentBlendEnable;
        /// <summary>
        /// <para>An array of <strong>D3D12_RENDER_TARGET_BLEND_DESC</strong> structures that describe the blend states for render targets; these correspond to the eight render targets that can be bound to the output-merger stage at one time. </para>
        /// <para>The members of this array describe independent blend states. For more information, see <a href="https://docs.microsoft.com/windows/desktop/Direct3D11/Blend-State">Blend State</a>.</para>
        /// </summary>
        public __D3D12_RENDER_TARGET_BLEND_DESC_8 RenderTarget;
    }

    /// <summary>
    /// <para>Specifies RGB or alpha blending operations.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_BLEND_OP : int
    {
        /// <summary>
        /// <para>Add source 1 and source 2.</para>
        /// </summary>
        D3D12_BLEND_OP_ADD = 1,
        /// <summary>
        /// <para>Subtract source 1 from source 2.</para>
        /// </summary>
        D3D12_BLEND_OP_SUBTRACT = 2,
        /// <summary>
        /// <para>Subtract source 2 from source 1.</para>
        /// </summary>
        D3D12_BLEND_OP_REV_SUBTRACT = 3,
        /// <summary>
        /// <para>Find the minimum of source 1 and source 2.</para>
        /// </summary>
        D3D12_BLEND_OP_MIN = 4,
        /// <summary>
        /// <para>Find the maximum of source 1 and source 2.</para>
        /// </summary>
        D3D12_BLEND_OP_MAX = 5,
    }

    /// <summary>
    /// <para>Defines a 3D box.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_BOX
    {
        /// <summary>
        /// <para>The x position of the left hand side of the box.</para>
        /// </summary>
        public uint left;
        /// <summary>
        /// <para>The y position of the top of the box.</para>
        /// </summary>
        public uint top;
        /// <summary>
        /// <para>The z position of the front of the box.</para>
        /// </summary>
        public uint front;
        /// <summary>
        /// <para>The x position of the right hand side of the box, which is one pixel past the end of the region to be copied. This value must be no larger than the resource width in pixels.</para>
        /// </summary>
        public uint right;
        /// <summary>
        /// <para>The y position of the bottom of the box, or if the resource is 1D, this must be 1.</para>
        /// </summary>
        public uint bottom;
        /// <summary>
        /// <para>The z position of the back of the box, which is one pixel past the end of the region to be copied, or if the resource is not a 3D texture, this must be 1.</para>
        /// </summary>
        public uint back;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_BUFFER_BARRIER_unmanaged
    {
        /// <summary>
        /// SyncBefore gives the work that must finish before the barrier.
        /// </summary>
        public D3D12_BARRIER_SYNC SyncBefore;
        /// <summary>
        /// SyncAfter gives the work that waits on the barrier.
        /// </summary>
        public D3D12_BARRIER_SYNC SyncAfter;
        /// <summary>
        /// AccessBefore can OR together several D3D12_BARRIER_ACCESS bits.
        /// </summary>
        public D3D12_BARRIER_ACCESS AccessBefore;
        /// <summary>
        /// AccessAfter describes access after the barrier. D3D12_BARRIER_ACCESS_NO_ACCESS sets the
        /// sign bit, so the field reads negative as an int.
        /// </summary>
        public D3D12_BARRIER_ACCESS AccessAfter;
        /// <summary>
        /// <para>Pointer to a ID3D12Resource that represents a buffer.</para>
        /// </summary>
        public unsafe ID3D12Resource_unmanaged* pResource;
        /// <summary>
        /// <para>The offset in bytes to the first element in the buffer that all resource barriers apply to. Use 0 if the offset is unused (ignored) by the application for a Size of UINT64_MAX.</para>
        /// </summary>
        public ulong Offset;
        /// <summary>
        /// <para>The size in bytes of the range of buffer elements that all resource barriers apply to. Use UINT64_MAX to specify the remainder of the resource starting at Offset.</para>
        /// </summary>
        public ulong Size;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_BUFFER_RTV
    {
        /// <summary>
        /// FirstElement is an element index, not a byte offset.
        /// </summary>
        public ulong FirstElement;
        /// <summary>
        /// NumElements is a 32-bit count, so one view covers at most uint.MaxValue elements even
        /// though FirstElement is 64-bit.
        /// </summary>
        public uint NumElements;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_BUFFER_SRV
    {
        /// <summary>
        /// <para>Index of the first element to be accessed by the view.</para>
        /// </summary>
        public ulong FirstElement;
        /// <summary>
        /// NumElements counts elements starting at FirstElement.
        /// </summary>
        public uint NumElements;
        /// <summary>
        /// StructureByteStride is the element size for structured buffers. With 0, the element size
        /// comes from the view format. A view of 10 elements at stride 16 spans 160 bytes.
        /// </summary>
        public uint StructureByteStride;
        /// <summary>
        /// Flags is where the RAW flag goes.
        /// </summary>
        public D3D12_BUFFER_SRV_FLAGS Flags;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_BUFFER_SRV_BYTE_OFFSET
    {
        /// <summary>
        /// Unlike D3D12_BUFFER_SRV, this variant places the view by byte Offset rather than element
        /// index.
        /// </summary>
        public ulong Offset;
        /// <summary>
        /// Size is in bytes, not elements.
        /// </summary>
        public ulong Size;
        /// <summary>
        /// StructureByteStride has the same meaning as in D3D12_BUFFER_SRV.
        /// </summary>
        public uint StructureByteStride;
        /// <summary>
        /// Flags takes the same options as in D3D12_BUFFER_SRV.
        /// </summary>
        public D3D12_BUFFER_SRV_FLAGS Flags;
    }

    /// <summary>
    /// <para>Identifies shader resource view options for a buffer resource.</para>
    /// </summary>
    [global::System.FlagsAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_BUFFER_SRV_FLAGS : int
    {
        /// <summary>
        /// <para>No options specified.</para>
        /// </summary>
        D3D12_BUFFER_SRV_FLAG_NONE = 0,
        /// <summary>
        /// <para>View the buffer as raw. For more info about raw viewing of buffers, see <a href="/windows/desktop/direct3d11/overviews-direct3d-11-resources-intro#raw-views-of-buffers">Raw Views of Buffers</a>.</para>
        /// </summary>
        D3D12_BUFFER_SRV_FLAG_RAW = 1,
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_BUFFER_UAV
    {
        /// <summary>
        /// FirstElement is an element index. Sequential layout puts it at offset 0.
        /// </summary>
        public ulong FirstElement;
        /// <summary>
        /// NumElements is at offset 8.
        /// </summary>
        public uint NumElements;
        /// <summary>
        /// StructureByteStride is at offset 12.
        /// </summary>
        public uint StructureByteStride;
        /// <summary>
        /// CounterOffsetInBytes is a byte offset into the counter resource. It is 8-aligned at
        /// offset 16, which keeps the struct at 32 bytes after the trailing padding.
        /// </summary>
        public ulong CounterOffsetInBytes;
        /// <summary>
        /// Flags is at offset 24 and is followed by 4 bytes of padding.
        /// </summary>
        public D3D12_BUFFER_UAV_FLAGS Flags;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_BUFFER_UAV_BYTE_OFFSET
    {
        /// <summary>
        /// Offset is in bytes, not elements, unlike D3D12_BUFFER_UAV.
        /// </summary>
        public ulong Offset;
        /// <summary>
        /// Size is in bytes.
        /// </summary>
        public ulong Size;
        /// <summary>
        /// StructureByteStride is at offset 16 and is followed by 4 bytes of padding, so the next
        /// field lands at 24.
        /// </summary>
        public uint StructureByteStride;
        /// <summary>
        /// CounterOffsetInBytes is at offset 24. The struct totals 40 bytes.
        /// </summary>
        public ulong CounterOffsetInBytes;
        /// <summary>
        /// Flags is at offset 32.
        /// </summary>
        public D3D12_BUFFER_UAV_FLAGS Flags;
    }

    /// <summary>
    /// <para>Identifies unordered access view options for a buffer resource.</para>
    /// </summary>
    [global::System.FlagsAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_BUFFER_UAV_FLAGS : int
    {
        /// <summary>
        /// <para>No options specified.</para>
        /// </summary>
        D3D12_BUFFER_UAV_FLAG_NONE = 0,
        /// <summary>
        /// <para>View the buffer as raw. For more info about raw viewing of buffers, see <a href="/windows/desktop/direct3d11/overviews-direct3d-11-resources-intro#raw-views-of-buffers">Raw Views of Buffers</a>.</para>
        /// </summary>
        D3D12_BUFFER_UAV_FLAG_RAW = 1,
    }

    /// <summary>
    /// <para>Specifies the cached blob of GPU instructions for a pipeline state object.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe partial struct D3D12_CACHED_PIPELINE_STATE
    {
        /// <summary>
        /// <para>Specifies a pointer to a cached blob of GPU instructions.</para>
        /// </summary>
        public void* pCachedBlob;
        /// <summary>
        /// <para>The size of the cached blob of GPU instructions.</para>
        /// </summary>
        public nuint CachedBlobSizeInBytes;
    }

    /// <summary>
    /// <para>Describes the optimized clear value for a resource.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_CLEAR_VALUE
    {
        /// <summary>
        /// <para>Describes the format to use for the clear value.</para>
        /// </summary>
        public Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;
        /// <summary>
        /// Which union member applies depends on Format. Color formats read Color, and depth
        /// formats read DepthStencil.
        /// </summary>
        public _Anonymous_e__Union Anonymous;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        public partial struct _Anonymous_e__Union
        {
            /// <summary>
            /// Color is four floats, 16 bytes, in R, G, B, A order. It sets the union size.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public __float_4 Color;
            /// <summary>
            /// DepthStencil overlays the first 8 bytes of Color. Setting it changes Color[0] and
            /// Color[1], and the reverse also holds.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public D3D12_DEPTH_STENCIL_VALUE DepthStencil;
        }
    }

    /// <summary>
    /// This is a bit set; each support flag is a distinct power of two.
    /// </summary>
    [global::System.FlagsAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_COMMAND_LIST_SUPPORT_FLAGS : int
    {
        /// <summary>
        /// NONE is zero, so HasFlag(NONE) is always true.
        /// </summary>
        D3D12_COMMAND_LIST_SUPPORT_FLAG_NONE = 0,
        /// <summary>
        /// DIRECT | COMPUTE | COPY equals 13.
        /// </summary>
        D3D12_COMMAND_LIST_SUPPORT_FLAG_DIRECT = 1,
        D3D12_COMMAND_LIST_SUPPORT_FLAG_BUNDLE = 2,
        D3D12_COMMAND_LIST_SUPPORT_FLAG_COMPUTE = 4,
        D3D12_COMMAND_LIST_SUPPORT_FLAG_COPY = 8,
        D3D12_COMMAND_LIST_SUPPORT_FLAG_VIDEO_DECODE = 16,
        D3D12_COMMAND_LIST_SUPPORT_FLAG_VIDEO_PROCESS = 32,
        /// <summary>
        /// VIDEO_ENCODE is 64. No higher bits are named here.
        /// </summary>
        D3D12_COMMAND_LIST_SUPPORT_FLAG_VIDEO_ENCODE = 64,
    }

    /// <summary>
    /// <para>Describes a command queue.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_COMMAND_QUEUE_DESC
    {
        /// <summary>
        /// <para>The type of command queue to create. See <a href="/windows/desktop/api/d3d12/ne-d3d12-d3d12_command_list_type">D3D12_COMMAND_LIST_TYPE</a> for details.</para>
        /// </summary>
        public D3D12_COMMAND_LIST_TYPE Type;
        /// <summary>
        /// <para>The priority for the command queue, as a <a href="/windows/desktop/api/d3d12/ne-d3d12-d3d12_command_queue_priority">D3D12_COMMAND_QUEUE_PRIORITY</a>-typed value that specifies whether additional execution priority should be given to the command queue.</para>
        /// </summary>
        public int Priority;
        /// <summary>
        /// <para>The flags for the command queue, as a bitwise-OR'd combination of <a href="/windows/desktop/api/d3d12/ne-d3d12-d3d12_command_queue_flags">D3D12_COMMAND_QUEUE_FLAGS</a> enumeration constants.</para>
        /// </summary>
        public D3D12_COMMAND_QUEUE_FLAGS Flags;
        /// <summary>
        /// <para>For single GPU operation, set this to zero. If there are multiple GPU nodes, set a bit to identify the node (the device's physical adapter) to which the command queue applies. Each bit in the mask corresponds to a single node. Only 1 bit must be set. Check the <a href="/windows/desktop/api/d3d12/nf-d3d12-id3d12device-checkfeaturesupport">D3D12_FEATURE_DATA_ARCHITECTURE</a> structure's <strong>UnifiedMemoryArchitecture</strong> member for details on multi-GPU and single GPU operation.</para>
        /// </summary>
        public uint NodeMask;
    }

    /// <summary>
    /// <para>Specifies how command queue operations can modify GPU state.</para>
    /// </summary>
    [global::System.FlagsAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_COMMAND_QUEUE_FLAGS : int
    {
        /// <summary>
        /// <para>No flags are specified.</para>
        /// </summary>
        D3D12_COMMAND_QUEUE_FLAG_NONE = 0,
        /// <summary>
        /// <para>Disables GPU timeout tracking for the command queue.</para>
        /// </summary>
        D3D12_COMMAND_QUEUE_FLAG_DISABLE_GPU_TIMEOUT = 1,
        /// <summary>
        /// This flag is a separate bit from DISABLE_GPU_TIMEOUT, so both can be set, giving 3.
        /// </summary>
        D3D12_COMMAND_QUEUE_FLAG_ALLOW_DYNAMIC_PRIORITY = 2,
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe partial struct D3D12_COMMAND_SIGNATURE_DESC
    {
        /// <summary>
        /// ByteStride is the size in bytes of one full set of indirect arguments. Each step through
        /// the argument buffer advances by this many bytes.
        /// </summary>
        public uint ByteStride;
        /// <summary>
        /// NumArgumentDescs gives the element count of the array at pArgumentDescs.
        /// </summary>
        public uint NumArgumentDescs;
        /// <summary>
        /// pArgumentDescs must point to NumArgumentDescs entries that stay alive for the whole
        /// create call.
        /// </summary>
        public D3D12_INDIRECT_ARGUMENT_DESC* pArgumentDescs;
        /// <summary>
        /// NodeMask is zero for single-adapter use.
        /// </summary>
        public uint NodeMask;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_COMPUTE_PIPELINE_STATE_DESC
    {
        /// <summary>
        /// This field is an interface reference, not a pointer. It makes the struct a managed type,
        /// so it cannot be used with &amp;, stackalloc or sizeof, or behind a raw pointer.
        /// </summary>
        public ID3D12RootSignature pRootSignature;
        /// <summary>
        /// CS holds the compute shader bytecode.
        /// </summary>
        public D3D12_SHADER_BYTECODE CS;
        public uint NodeMask;
        /// <summary>
        /// CachedPSO may be left zeroed when there is no cached blob.
        /// </summary>
        public D3D12_CACHED_PIPELINE_STATE CachedPSO;
        /// <summary>
        /// Flags takes values from D3D12_PIPELINE_STATE_FLAGS.
        /// </summary>
        public D3D12_PIPELINE_STATE_FLAGS Flags;
    }

    /// <summary>
    /// The mode is either OFF or ON. The zero default is OFF.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_CONSERVATIVE_RASTERIZATION_MODE : int
    {
        /// <summary>
        /// OFF is 0.
        /// </summary>
        D3D12_CONSERVATIVE_RASTERIZATION_MODE_OFF = 0,
        /// <summary>
        /// ON is 1.
        /// </summary>
        D3D12_CONSERVATIVE_RASTERIZATION_MODE_ON = 1,
    }

    /// <summary>
    /// <para>Describes a constant buffer view.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_CONSTANT_BUFFER_VIEW_DESC
    {
        /// <summary>
        /// <para>The GPU virtual address of the constant buffer. The address must be a multiple of 256 bytes.</para>
        /// </summary>
        public ulong BufferLocation;
        /// <summary>
        /// <para>The size in bytes of the constant buffer. This must be a multiple of 256 bytes.</para>
        /// </summary>
        public uint SizeInBytes;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_CPU_DESCRIPTOR_HANDLE
    {
        /// <summary>
        /// ptr is an address-sized integer, not a real pointer. To reach descriptor n, add n times
        /// the heap's increment size, so n = 3 with an increment of 32 gives ptr + 96.
        /// </summary>
        public nuint ptr;
    }

    /// <summary>
    /// The zero default is UNKNOWN, not an explicit page property.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_CPU_PAGE_PROPERTY : int
    {
        /// <summary>
        /// UNKNOWN is 0.
        /// </summary>
        D3D12_CPU_PAGE_PROPERTY_UNKNOWN = 0,
        /// <summary>
        /// NOT_AVAILABLE means the CPU cannot access the memory.
        /// </summary>
        D3D12_CPU_PAGE_PROPERTY_NOT_AVAILABLE = 1,
        /// <summary>
        /// WRITE_COMBINE is 2.
        /// </summary>
        D3D12_CPU_PAGE_PROPERTY_WRITE_COMBINE = 2,
        /// <summary>
        /// WRITE_BACK is 3.
        /// </summary>
        D3D12_CPU_PAGE_PROPERTY_WRITE_BACK = 3,
    }

    /// <summary>
    /// Values start at 1, so a zeroed field holds no named member.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_CULL_MODE : int
    {
        /// <summary>
        /// NONE is 1, not 0. Do not rely on default(D3D12_CULL_MODE) to disable culling.
        /// </summary>
        D3D12_CULL_MODE_NONE = 1,
        /// <summary>
        /// FRONT is 2.
        /// </summary>
        D3D12_CULL_MODE_FRONT = 2,
        /// <summary>
        /// BACK is 3.
        /// </summary>
        D3D12_CULL_MODE_BACK = 3,
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_DEPTH_STENCILOP_DESC
    {
        /// <summary>
        /// StencilFailOp applies when the stencil test fails.
        /// </summary>
        public D3D12_STENCIL_OP StencilFailOp;
        /// <summary>
        /// StencilDepthFailOp applies when the stencil test passes but the depth test fails.
        /// </summary>
        public D3D12_STENCIL_OP StencilDepthFailOp;
        /// <summary>
        /// StencilPassOp applies when both tests pass.
        /// </summary>
        public D3D12_STENCIL_OP StencilPassOp;
        /// <summary>
        /// StencilFunc compares the reference value with the masked stencil value.
        /// </summary>
        public D3D12_COMPARISON_FUNC StencilFunc;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_DEPTH_STENCIL_DESC
    {
        /// <summary>
        /// DepthEnable is a 4-byte BOOL, not a C# bool.
        /// </summary>
        public Windows.Win32.Foundation.BOOL DepthEnable;
        /// <summary>
        /// DepthWriteMask is a separate enum, not a bit mask of depth bits.
        /// </summary>
        public D3D12_DEPTH_WRITE_MASK DepthWriteMask;
        /// <summary>
        /// DepthFunc is the depth comparison function.
        /// </summary>
        public D3D12_COMPARISON_FUNC DepthFunc;
        /// <summary>
        /// StencilEnable is a 4-byte BOOL.
        /// </summary>
        public Windows.Win32.Foundation.BOOL StencilEnable;
        /// <summary>
        /// StencilReadMask is one byte, matching an 8-bit stencil.
        /// </summary>
        public byte StencilReadMask;
        /// <summary>
        /// StencilWriteMask is one byte, and 0xFF writes all bits.
        /// </summary>
        public byte StencilWriteMask;
        /// <summary>
        /// FrontFace holds stencil ops for front-facing primitives.
        /// </summary>
        public D3D12_DEPTH_STENCILOP_DESC FrontFace;
        /// <summary>
        /// BackFace holds stencil ops for back-facing primitives.
        /// </summary>
        public D3D12_DEPTH_STENCILOP_DESC BackFace;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_DEPTH_STENCIL_VALUE
    {
        /// <summary>
        /// Depth is at offset 0.
        /// </summary>
        public float Depth;
        /// <summary>
        /// Stencil is one byte at offset 4. Padding brings the struct to 8 bytes.
        /// </summary>
        public byte Stencil;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_DEPTH_STENCIL_VIEW_DESC
    {
        /// <summary>
        /// Format gives the DXGI format of the view.
        /// </summary>
        public Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;
        /// <summary>
        /// ViewDimension selects which union member below is read.
        /// </summary>
        public D3D12_DSV_DIMENSION ViewDimension;
        /// <summary>
        /// Flags takes D3D12_DSV_FLAGS values.
        /// </summary>
        public D3D12_DSV_FLAGS Flags;
        /// <summary>
        /// All union members overlap, so only the member that matches ViewDimension is meaningful.
        /// </summary>
        public _Anonymous_e__Union Anonymous;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        public partial struct _Anonymous_e__Union
        {
            /// <summary>
            /// Texture1D is used with the TEXTURE1D dimension.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public D3D12_TEX1D_DSV Texture1D;
            /// <summary>
            /// Texture1DArray is used with the TEXTURE1DARRAY dimension.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public D3D12_TEX1D_ARRAY_DSV Texture1DArray;
            /// <summary>
            /// Texture2D is used with the TEXTURE2D dimension.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public D3D12_TEX2D_DSV Texture2D;
            /// <summary>
            /// Texture2DArray is used with the TEXTURE2DARRAY dimension.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public D3D12_TEX2D_ARRAY_DSV Texture2DArray;
            /// <summary>
            /// Texture2DMS is used with the TEXTURE2DMS dimension.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public D3D12_TEX2DMS_DSV Texture2DMS;
            /// <summary>
            /// Texture2DMSArray is used with the TEXTURE2DMSARRAY dimension.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            public D3D12_TEX2DMS_ARRAY_DSV Texture2DMSArray;
        }
    }

    /// <summary>
    /// This is an on/off switch, not a bit mask.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_DEPTH_WRITE_MASK : int
    {
        /// <summary>
        /// ZERO turns depth writes off, and it is the default.
        /// </summary>
        D3D12_DEPTH_WRITE_MASK_ZERO = 0,
        /// <summary>
        /// ALL turns depth writes on.
        /// </summary>
        D3D12_DEPTH_WRITE_MASK_ALL = 1,
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct D3D12_DESCRIPTOR_HEAP_DESC
    {
        /// <summary>
        /// Type selects the descriptor kind. Do not use D3D12_DESCRIPTOR_HEAP_TYPE_NUM_TYPES as a
        /// heap type.
        /// </summary>
        public D3D12_DESCRIPTOR_HEAP_TYPE Type;
        /// <summary>
        /// NumDescriptors is the heap capacity. Handles past NumDescriptors - 1 fall outside the
        /// heap.
        /// </summary>
        public uint NumDescriptors;
        /// <summary>
        /// Flags sets shader visibility. NONE leaves the heap CPU-only.
        /// </summary>
        public D3D12_DESCRIPTOR_HEAP_FLAGS Flags;
        /// <summary>
        /// NodeMask is zero for single-adapter use.
        /// </summary>
        public uint NodeMask;
    }

    /// <summary>
    /// <para>Specifies whether a heap's descriptors are directly accessible by a shader, or whether they need to be copied into another heap that is accessible.</para>
    /// </summary>
    [global::System.FlagsAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_DESCRIPTOR_HEAP_FLAGS : int
    {
        /// <summary>
        /// <para>Specifies that the descriptor heap cannot be bound on a command list and cannot be referenced from a root table. This is the default flag option for a descriptor heap.</para>
        /// </summary>
        D3D12_DESCRIPTOR_HEAP_FLAG_NONE = 0,
        /// <summary>
        /// <para>Specifies that this descriptor heap can be bound on a command list and referenced by descriptor tables.</para>
        /// </summary>
        D3D12_DESCRIPTOR_HEAP_FLAG_SHADER_VISIBLE = 1,
    }

    /// <summary>
    /// Values 0 to 3 are heap kinds. NUM_TYPES equals 4 and is a count, useful for sizing a
    /// per-type array.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public enum D3D12_DESCRIPTOR_HEAP_TYPE : int
    {
        /// <summary>
        /// <para>The C(onstant) B(uffer) V(iew), S(hader) R(esource) V(iew), and U(nordered) A(ccess) V(iew) heap. This type of descriptor heap can be bound on to a command list for access by shaders, or be populated with descriptors by applications (see <a href="https://docs.microsoft.com/windows/desktop/api/d3d12/nf-d3d12-id3d12device-copydescriptors">CopyDescriptors</a> and <a href="https://docs.microsoft.com/windows/desktop/api/d3d12/nf-d3d12-id3d12device-getcpudescriptorhandleforheapstart">GetCPUDescriptorHandleForHeapStart</a>).</para>
        /// </summary>
        D3D12_DESCRIPTOR_HEAP_TYPE_CBV_SRV_UAV = 0,
        /// <summary>
        /// <para>The Sampler heap. This type of descriptor heap can be bound on to a command list for access by shaders, or be populated with descriptors by applications (see <a href="https://docs.microsoft.com/windows/desktop/api/d3d12/nf-d3d12-id3d12device-copydescriptors">CopyDescriptors</a> and <a href="https://docs.microsoft.com/windows/desktop/api/d3d12/nf-d3d12-id3d12device-getcpudescriptorhandleforheapstart">GetCPUDescriptorHandleForHeapStart</a>).</para>
        /// </summary>
        D3D12_DESCRIPTOR_HEAP_TYPE_SAMPLER = 1,
        /// <summary>
        /// <para>The R(ender) T(arget) V(iew) heap.</para>
        /// </summary>
        D3D12_DESCRIPTOR_HEAP_TYPE_RTV = 2,
        /// <summary>
        /// <para>The D(epth) S(tencil) V(iew) heap.</para>
        /// </summary>
        D3D12_DESCRIPTOR_HEAP_TYPE_DSV = 3,
        /// <summary>
        /// <para>Indicates the total number of descriptor heap types.</para>
        /// </summary>
        D3D12_DESCRIPTOR_HEAP_TYPE_NUM_TYPES = 4,
    }

    /// <summary>
    /// <para>A rectangle identifying an area of a surface and optional volume (for 3D textures) to discard in a <a href="https://docs.microsoft.com/windows/desktop/api/d3d12/nf-d3d12-id3d12graphicscommandlist-discardresource">ID3D12GraphicsCommandList::DiscardResource</a> call, along with a subresource mask to identify the subresources to discard. See <a href="https://docs.microsoft.com/windows/desktop/api/d3d12/nf-d3d12-id3d12graphicscommandlist-discardresource">ID3D12GraphicsCommandList::DiscardResource</a> for more details.</para>
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public unsafe partial struct D3D12_DISCARD_REGION
    {
        /// <summary>
        /// <para>The number of rectangle structures in the array set in pRects.</para>
        /// </summary>
        public uint NumRects;
        /// <summary>
        /// <para>An array of <a href="https://docs.microsoft.com/windows/desktop/api/d3d12/ns-d3d12-d3d12_rect">D3D12_RECT</a> structures that identify areas of the surface to discard memory for.</para>
        /// </summary>
        public Windows.Win32.Foundation.RECT* pRects;
        /// <summary>
        /// <para>The index of the first subresource in a set of subresources to discard.</para>
        /// </summary>
        public uint FirstSubresource;
        /// <summary>
        /// NumSubresources counts subresources starting at FirstSubresource, so the last one
        /// discarded is FirstSubresource + NumSubresources - 1.
        /// </summary>
        public uint NumSubresources;
    }
}
