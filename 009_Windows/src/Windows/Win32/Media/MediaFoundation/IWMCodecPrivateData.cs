/*
 * Passes a partial DMO_MEDIA_TYPE to a codec and reads private data bytes from it. The buffer goes
 * in as a reference to its first byte, and its size travels in pcbData, which the callee can
 * rewrite.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Media.DxMediaObjects;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("73F0BE8E-57F7-4F01-AA66-9F57340CFE0E")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMCodecPrivateData
{
	void SetPartialOutputType(ref DMO_MEDIA_TYPE pmt);

	void GetPrivateData(ref byte pbData, ref uint pcbData);
}
