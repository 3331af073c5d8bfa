/*
 * Queries named properties, either for a DMO_MEDIA_TYPE format or for a numbered codec format,
 * with the name passed as a wide string. pType, pValue and pdwSize are all writable. pValue is the
 * first byte of a caller buffer whose size travels in pdwSize.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Media.DxMediaObjects;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("2573E11A-F01A-4FDD-A98D-63B8E0BA9589")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMCodecProps
{
	unsafe void GetFormatProp(ref DMO_MEDIA_TYPE pmt, PCWSTR pszName, WMT_PROP_DATATYPE* pType, ref byte pValue, ref uint pdwSize);

	unsafe void GetCodecProp(uint dwFormat, PCWSTR pszName, WMT_PROP_DATATYPE* pType, ref byte pValue, ref uint pdwSize);
}
