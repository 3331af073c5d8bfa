/*
 * Declares one COM call that hands a validation identifier GUID, passed by value, to the object.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Win32.Media.MediaFoundation;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("CEE3DEF2-3808-414D-BE66-FAFD472210BC")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IWMValidate
{
	void SetIdentifier(Guid guidValidationID);
}
