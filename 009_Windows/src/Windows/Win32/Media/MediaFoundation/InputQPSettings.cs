/*
 * Groups plain interop types: two structs whose fields stay in declared order, because C# structs
 * default to sequential layout, and small enums whose explicit values must match the native ones.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct InputQPSettings
{
	public uint minBlockSize;

	public uint maxBlockSize;

	public uint stepsBlockSize;

	public eAVEncVideoQPMapElementDataType dataType;

	public short minValue;

	public short maxValue;

	public ushort step;
}

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MACROBLOCK_DATA
{
	public uint flags;

	public short motionVectorX;

	public short motionVectorY;

	/// <summary>
	/// QPDelta is an int while the motion vector parts are shorts, so the layout is 4 + 2 + 2 + 4 =
	/// 12 bytes with no padding.
	/// </summary>
	public int QPDelta;
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum KSMETHOD_OPMVIDEOOUTPUT : int
{
	KSMETHOD_OPMVIDEOOUTPUT_STARTINITIALIZATION = 0,
	KSMETHOD_OPMVIDEOOUTPUT_FINISHINITIALIZATION = 1,
	KSMETHOD_OPMVIDEOOUTPUT_GETINFORMATION = 2
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MF2DBuffer_LockFlags : int
{
	/// <summary>
	/// LockTypeMask is 3, the OR of Read (1) and Write (2), so flags &amp; LockTypeMask gives 1, 2
	/// or 3. ReadWrite shares the value 3 with the mask.
	/// </summary>
	MF2DBuffer_LockFlags_LockTypeMask = 3,
	MF2DBuffer_LockFlags_Read = 1,
	MF2DBuffer_LockFlags_Write = 2,
	MF2DBuffer_LockFlags_ReadWrite = 3,
	/// <summary>
	/// 2147483647 is int.MaxValue, the largest value this int-based enum can hold.
	/// </summary>
	MF2DBuffer_LockFlags_ForceDWORD = 2147483647
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MF3DVideoOutputType : int
{
	MF3DVideoOutputType_BaseView = 0,
	MF3DVideoOutputType_Stereo = 1
}

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS : uint
{
	MF_EVENT_FLAG_NONE = 0u,
	MF_EVENT_FLAG_NO_WAIT = 1u
}
