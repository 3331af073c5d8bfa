/*
 * Holds results: byte counts, an HRESULT status and two long times whose names give units of
 * hundreds of nanoseconds. It ends with OutputData of type __byte_4, and its field order defines
 * the native layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFCONTENTPROTECTIONDEVICE_OUTPUT_DATA
{
	public uint PrivateDataByteCount;

	public uint MaxHWProtectionDataByteCount;

	public uint HWProtectionDataByteCount;

	public HRESULT Status;

	public long TransportTimeInHundredsOfNanoseconds;

	public long ExecutionTimeInHundredsOfNanoseconds;

	public __byte_4 OutputData;
}
