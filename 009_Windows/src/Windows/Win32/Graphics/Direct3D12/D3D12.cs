namespace Windows.Win32.Graphics.Direct3D12;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Foundation;
using Graphics.Direct3D;
using Graphics.Dxgi;
using Graphics.Dxgi.Common;


[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Flags]
public enum D3D12_DSV_FLAGS : int
{
    D3D12_DSV_FLAG_NONE = 0,
    D3D12_DSV_FLAG_READ_ONLY_DEPTH = 1,
    D3D12_DSV_FLAG_READ_ONLY_STENCIL = 2,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Flags]
public enum D3D12_FENCE_FLAGS : int
{
    D3D12_FENCE_FLAG_NONE = 0,
    D3D12_FENCE_FLAG_SHARED = 1,
    D3D12_FENCE_FLAG_SHARED_CROSS_ADAPTER = 2,
    D3D12_FENCE_FLAG_NON_MONITORED = 4,
}
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum D3D12_FILL_MODE : int
{

    D3D12_FILL_MODE_WIREFRAME = 2,

    D3D12_FILL_MODE_SOLID = 3,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct D3D12_GLOBAL_BARRIER
{
    public D3D12_BARRIER_SYNC SyncBefore;
    public D3D12_BARRIER_SYNC SyncAfter;
    public D3D12_BARRIER_ACCESS AccessBefore;
    public D3D12_BARRIER_ACCESS AccessAfter;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct D3D12_HEAP_DESC
{
    public ulong SizeInBytes;
    public D3D12_HEAP_PROPERTIES Properties;
    public ulong Alignment;
    public D3D12_HEAP_FLAGS Flags;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Flags]
public enum D3D12_HEAP_FLAGS : int
{
    D3D12_HEAP_FLAG_NONE = 0,
    D3D12_HEAP_FLAG_SHARED = 1,

    D3D12_HEAP_FLAG_DENY_BUFFERS = 4,

    D3D12_HEAP_FLAG_ALLOW_DISPLAY = 8,

    D3D12_HEAP_FLAG_SHARED_CROSS_ADAPTER = 32,

    D3D12_HEAP_FLAG_DENY_RT_DS_TEXTURES = 64,

    D3D12_HEAP_FLAG_DENY_NON_RT_DS_TEXTURES = 128,

    D3D12_HEAP_FLAG_HARDWARE_PROTECTED = 256,

    D3D12_HEAP_FLAG_ALLOW_WRITE_WATCH = 512,

    D3D12_HEAP_FLAG_ALLOW_SHADER_ATOMICS = 1024,

    D3D12_HEAP_FLAG_CREATE_NOT_RESIDENT = 2048,

    D3D12_HEAP_FLAG_CREATE_NOT_ZEROED = 4096,

    D3D12_HEAP_FLAG_TOOLS_USE_MANUAL_WRITE_TRACKING = 8192,

    D3D12_HEAP_FLAG_ALLOW_ALL_BUFFERS_AND_TEXTURES = 0,

    D3D12_HEAP_FLAG_ALLOW_ONLY_BUFFERS = 192,

    D3D12_HEAP_FLAG_ALLOW_ONLY_NON_RT_DS_TEXTURES = 68,

    D3D12_HEAP_FLAG_ALLOW_ONLY_RT_DS_TEXTURES = 132,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct D3D12_HEAP_PROPERTIES
{
    public D3D12_HEAP_TYPE Type;
    public D3D12_CPU_PAGE_PROPERTY CPUPageProperty;
    public D3D12_MEMORY_POOL MemoryPoolPreference;
    public uint CreationNodeMask;
    public uint VisibleNodeMask;
}


[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum D3D12_HEAP_TYPE : int
{

    D3D12_HEAP_TYPE_DEFAULT = 1,

    D3D12_HEAP_TYPE_UPLOAD = 2,

    D3D12_HEAP_TYPE_READBACK = 3,

    D3D12_HEAP_TYPE_CUSTOM = 4,

    D3D12_HEAP_TYPE_GPU_UPLOAD = 5,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum D3D12_INDEX_BUFFER_STRIP_CUT_VALUE : int
{

    D3D12_INDEX_BUFFER_STRIP_CUT_VALUE_DISABLED = 0,

    D3D12_INDEX_BUFFER_STRIP_CUT_VALUE_0xFFFF = 1,

    D3D12_INDEX_BUFFER_STRIP_CUT_VALUE_0xFFFFFFFF = 2,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct D3D12_INDIRECT_ARGUMENT_DESC
{
    public D3D12_INDIRECT_ARGUMENT_TYPE Type;
    public _Anonymous_e__Union Anonymous;

    [StructLayout(LayoutKind.Explicit)]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public partial struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        public _VertexBuffer_e__Struct VertexBuffer;
        [FieldOffset(0)]
        public _Constant_e__Struct Constant;
        [FieldOffset(0)]
        public _ConstantBufferView_e__Struct ConstantBufferView;
        [FieldOffset(0)]
        public _ShaderResourceView_e__Struct ShaderResourceView;
        [FieldOffset(0)]
        public _UnorderedAccessView_e__Struct UnorderedAccessView;
        [FieldOffset(0)]
        public _IncrementingConstant_e__Struct IncrementingConstant;

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public partial struct _ConstantBufferView_e__Struct
        {
            public uint RootParameterIndex;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public partial struct _Constant_e__Struct
        {
            public uint RootParameterIndex;
            public uint DestOffsetIn32BitValues;
            public uint Num32BitValuesToSet;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public partial struct _IncrementingConstant_e__Struct
        {
            public uint RootParameterIndex;
            public uint DestOffsetIn32BitValues;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public partial struct _ShaderResourceView_e__Struct
        {
            public uint RootParameterIndex;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public partial struct _UnorderedAccessView_e__Struct
        {
            public uint RootParameterIndex;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public partial struct _VertexBuffer_e__Struct
        {
            public uint Slot;
        }
    }
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum D3D12_INDIRECT_ARGUMENT_TYPE : int
{

    D3D12_INDIRECT_ARGUMENT_TYPE_DRAW = 0,

    D3D12_INDIRECT_ARGUMENT_TYPE_DRAW_INDEXED = 1,

    D3D12_INDIRECT_ARGUMENT_TYPE_DISPATCH = 2,

    D3D12_INDIRECT_ARGUMENT_TYPE_VERTEX_BUFFER_VIEW = 3,

    D3D12_INDIRECT_ARGUMENT_TYPE_INDEX_BUFFER_VIEW = 4,

    D3D12_INDIRECT_ARGUMENT_TYPE_CONSTANT = 5,

    D3D12_INDIRECT_ARGUMENT_TYPE_CONSTANT_BUFFER_VIEW = 6,

    D3D12_INDIRECT_ARGUMENT_TYPE_SHADER_RESOURCE_VIEW = 7,

    D3D12_INDIRECT_ARGUMENT_TYPE_UNORDERED_ACCESS_VIEW = 8,

    D3D12_INDIRECT_ARGUMENT_TYPE_DISPATCH_RAYS = 9,

    D3D12_INDIRECT_ARGUMENT_TYPE_DISPATCH_MESH = 10,

    D3D12_INDIRECT_ARGUMENT_TYPE_INCREMENTING_CONSTANT = 11,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum D3D12_INPUT_CLASSIFICATION : int
{

    D3D12_INPUT_CLASSIFICATION_PER_VERTEX_DATA = 0,

    D3D12_INPUT_CLASSIFICATION_PER_INSTANCE_DATA = 1,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_INPUT_ELEMENT_DESC
{
    public PCSTR SemanticName;
    public uint SemanticIndex;
    public DXGI_FORMAT Format;
    public uint InputSlot;
    public uint AlignedByteOffset;
    public D3D12_INPUT_CLASSIFICATION InputSlotClass;
    public uint InstanceDataStepRate;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct D3D12_INPUT_LAYOUT_DESC
{
    public D3D12_INPUT_ELEMENT_DESC* pInputElementDescs;
    public uint NumElements;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum D3D12_MEMORY_POOL : int
{

    D3D12_MEMORY_POOL_UNKNOWN = 0,

    D3D12_MEMORY_POOL_L0 = 1,

    D3D12_MEMORY_POOL_L1 = 2,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_PACKED_MIP_INFO
{
    public byte NumStandardMips;
    public byte NumPackedMips;
    public uint NumTilesForPackedMips;
    public uint StartTileIndexInOverallResource;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Flags]
public enum D3D12_PIPELINE_STATE_FLAGS : int
{

    D3D12_PIPELINE_STATE_FLAG_NONE = 0,

    D3D12_PIPELINE_STATE_FLAG_TOOL_DEBUG = 1,

    D3D12_PIPELINE_STATE_FLAG_DYNAMIC_DEPTH_BIAS = 4,

    D3D12_PIPELINE_STATE_FLAG_DYNAMIC_INDEX_BUFFER_STRIP_CUT = 8,

    D3D12_PIPELINE_STATE_FLAG_DISABLE_CACHED_BLOB = 16,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct D3D12_PLACED_SUBRESOURCE_FOOTPRINT
{
    public ulong Offset;
    public D3D12_SUBRESOURCE_FOOTPRINT Footprint;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum D3D12_PREDICATION_OP : int
{

    D3D12_PREDICATION_OP_EQUAL_ZERO = 0,

    D3D12_PREDICATION_OP_NOT_EQUAL_ZERO = 1,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum D3D12_PRIMITIVE_TOPOLOGY_TYPE : int
{

    D3D12_PRIMITIVE_TOPOLOGY_TYPE_UNDEFINED = 0,

    D3D12_PRIMITIVE_TOPOLOGY_TYPE_POINT = 1,

    D3D12_PRIMITIVE_TOPOLOGY_TYPE_LINE = 2,

    D3D12_PRIMITIVE_TOPOLOGY_TYPE_TRIANGLE = 3,

    D3D12_PRIMITIVE_TOPOLOGY_TYPE_PATCH = 4,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_PROTECTED_RESOURCE_SESSION_DESC
{
    public uint NodeMask;
    public D3D12_PROTECTED_RESOURCE_SESSION_FLAGS Flags;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Flags]
public enum D3D12_PROTECTED_RESOURCE_SESSION_FLAGS : int
{
    D3D12_PROTECTED_RESOURCE_SESSION_FLAG_NONE = 0,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum D3D12_PROTECTED_SESSION_STATUS : int
{

    D3D12_PROTECTED_SESSION_STATUS_OK = 0,

    D3D12_PROTECTED_SESSION_STATUS_INVALID = 1,
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public partial struct D3D12_QUERY_HEAP_DESC
{
    public D3D12_QUERY_HEAP_TYPE Type;
    public uint Count;
    public uint NodeMask;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct D3D12_RANGE
{
    public nuint Begin;
    public nuint End;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct D3D12_RASTERIZER_DESC
{
    public D3D12_FILL_MODE FillMode;
    public D3D12_CULL_MODE CullMode;
    public BOOL FrontCounterClockwise;
    public int DepthBias;
    public float DepthBiasClamp;
    public float SlopeScaledDepthBias;
    public BOOL DepthClipEnable;
    public BOOL MultisampleEnable;
    public BOOL AntialiasedLineEnable;
    public uint ForcedSampleCount;
    public D3D12_CONSERVATIVE_RASTERIZATION_MODE ConservativeRaster;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe partial struct D3D12_RAYTRACING_ACCELERATION_STRUCTURE_SRV
{
    public ulong Location;
}
