using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Security.WinTrust;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct WINTRUST_DETACHED_SIG_INFO
{
    public uint cbStruct;

    public uint dwUnionChoice;

    public _Anonymous_e__Union Anonymous;

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
    [StructLayout(LayoutKind.Explicit)]
    public struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        public unsafe WINTRUST_DETACHED_SIG_FILE_HANDLES* pDetachedSigHandles;

        [FieldOffset(0)]
        public unsafe WINTRUST_DETACHED_SIG_BLOBS* pDetachedSigBlobs;
    }
}
