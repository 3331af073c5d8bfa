/*
 * Declares one COM call that takes a licensor GUID and a byte array. It hands back a byte blob
 * through a native pointer-to-pointer, with the blob's size in an out uint.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("04A578B2-E778-422A-A805-B3EE54D90BD9")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IValidateBinding
{
	unsafe void GetIdentifier(
		Guid guidLicensorID,
		[MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pbEphemeron,
		uint cbEphemeron,
		byte** ppbBlobValidationID,
		out uint pcbBlobSize
	);
}
