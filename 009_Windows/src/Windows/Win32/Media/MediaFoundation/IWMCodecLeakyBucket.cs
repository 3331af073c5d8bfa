/*
 * Sets and reads a codec's buffer size and buffer fullness as uint values, and the method names
 * give both in bits. Each getter writes its value back through a ref parameter.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("A81BA647-6227-43B7-B231-C7B15135DD7D")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMCodecLeakyBucket
{
	void SetBufferSizeBits(uint ulBufferSize);

	void GetBufferSizeBits(ref uint pulBufferSize);

	void SetBufferFullnessBits(uint ulBufferFullness);

	void GetBufferFullnessBits(ref uint pulBufferFullness);
}
