/*
 * Sets a resampler's half filter length and a user channel matrix. The matrix is passed as a
 * reference to its first float, so all its values must sit in contiguous memory such as a float
 * array.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("E7E9984F-F09F-4DA4-903F-6E2E0EFE56B5")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.1.2600")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMResamplerProps
{
	void SetHalfFilterLength(int lhalfFilterLen);

	void SetUserChannelMtx(ref float userChannelMtx);
}
