/*
 * Starts with four uint header fields (a function ID, two byte counts and a reserved slot) and
 * ends with InputData of type __byte_4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFCONTENTPROTECTIONDEVICE_INPUT_DATA
{
	public uint HWProtectionFunctionID;

	public uint PrivateDataByteCount;

	public uint HWProtectionDataByteCount;

	public uint Reserved;

	public __byte_4 InputData;
}
