using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

/// <include file='IMFTimedTextBinary.xml' path='doc/member[@name="IMFTimedTextBinary"]/*' />
[SupportedOSPlatform("windows10.0.10240")]
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("4AE3A412-0545-43C4-BF6F-6B97A5C6C432"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFTimedTextBinary
{
    /// <include file='IMFTimedTextBinary.xml' path='doc/member[@name="IMFTimedTextBinary.GetData"]/*' />
    unsafe void GetData(byte** data, out uint length);
}
