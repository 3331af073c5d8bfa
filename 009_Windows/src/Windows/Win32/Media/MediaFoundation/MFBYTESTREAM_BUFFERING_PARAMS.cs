/*
 * Carries byte-stream buffering settings: sizes, a pointer to cBuckets leaky-bucket pairs, 64-bit
 * times and a float rate. The array the pointer refers to must stay alive and pinned while native
 * code uses it.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public unsafe struct MFBYTESTREAM_BUFFERING_PARAMS
{
	public ulong cbTotalFileSize;

	public ulong cbPlayableDataSize;

	public MF_LEAKY_BUCKET_PAIR* prgBuckets;

	public uint cBuckets;

	public ulong qwNetBufferingTime;

	public ulong qwExtraBufferingTimeDuringSeek;

	public ulong qwPlayDuration;

	public float dRate;
}
