/*
 * Declares a COM view that sends byte buffers to the protected media environment with Call and
 * reads data back through ReadGRL.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("EF5DC845-F0D9-4EC9-B00C-CB5183D38434"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows8.0")]
public interface IMFProtectedEnvironmentAccess
{
	/// <summary>
	/// input and output are passed by reference to the first byte of the caller's buffers. Pass
	/// array[0] for each, with inputLength and outputLength set to the arrays' byte lengths.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void Call(uint inputLength, [In] in byte input, uint outputLength, out byte output);

	/// <summary>
	/// output receives a natively allocated buffer of outputLength bytes that the caller then owns.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void ReadGRL(out uint outputLength, byte** output);
}
