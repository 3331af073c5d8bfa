/*
 * Reads a codec's name or description for a given DMO_MEDIA_TYPE into an optional wide-character
 * buffer. cchLength is passed by value and pcchLength by reference, so only pcchLength can carry a
 * length back to the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Media.DxMediaObjects;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("A7B2504B-E58A-47FB-958B-CAC7165A057D")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMCodecStrings
{
	void GetName(
		ref DMO_MEDIA_TYPE pmt,
		uint cchLength,
		[Optional] PWSTR szName,
		ref uint pcchLength
	);

	void GetDescription(
		ref DMO_MEDIA_TYPE pmt,
		uint cchLength,
		[Optional] PWSTR szDescription,
		ref uint pcchLength
	);
}
