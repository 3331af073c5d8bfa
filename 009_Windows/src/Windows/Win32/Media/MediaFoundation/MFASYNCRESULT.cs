/*
 * Extends IMFAsyncResult with calls for state, status and an associated object, and redeclares
 * GetState with new. GetStateNoAddRef uses PreserveSig, so the native return value comes back
 * directly and is not turned into an exception.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface MFASYNCRESULT : IMFAsyncResult
{
	new void GetState([MarshalAs(UnmanagedType.IUnknown)] out object ppunkState);

	void GetStatus();

	void SetStatus(HRESULT hrStatus);

	void GetObject([MarshalAs(UnmanagedType.IUnknown)] out object ppObject);

	[PreserveSig]
	[return: MarshalAs(UnmanagedType.IUnknown)]
	object GetStateNoAddRef();
}
