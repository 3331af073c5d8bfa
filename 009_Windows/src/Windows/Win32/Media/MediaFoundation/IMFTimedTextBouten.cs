using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.Media.MediaFoundation;

/// <include file='IMFTimedTextBouten.xml' path='doc/member[@name="IMFTimedTextBouten"]/*' />
[ComImport]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR"), Guid("3c5f3e8a-90c0-464e-8136-898d2975f847"),
 InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMFTimedTextBouten
{
    /// <include file='IMFTimedTextBouten.xml' path='doc/member[@name="IMFTimedTextBouten.GetBoutenType"]/*' />
    unsafe void GetBoutenType(MF_TIMED_TEXT_BOUTEN_TYPE* value);

    /// <include file='IMFTimedTextBouten.xml' path='doc/member[@name="IMFTimedTextBouten.GetBoutenColor"]/*' />
    unsafe void GetBoutenColor(MFARGB* value);

    /// <include file='IMFTimedTextBouten.xml' path='doc/member[@name="IMFTimedTextBouten.GetBoutenPosition"]/*' />
    unsafe void GetBoutenPosition(MF_TIMED_TEXT_BOUTEN_POSITION* value);
}
