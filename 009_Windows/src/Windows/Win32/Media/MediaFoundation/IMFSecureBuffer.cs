using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport]
[Guid("C1209904-E584-4752-A2D6-7F21693F8B21")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public interface IMFSecureBuffer
{
    unsafe void GetIdentifier(
        Guid* pGuidIdentifier);
}
