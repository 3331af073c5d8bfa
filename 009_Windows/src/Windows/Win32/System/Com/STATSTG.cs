/*
 * Describes a stream or storage as reported by its Stat method: its name, type, size in bytes,
 * modification, creation and access times, open mode and class id.
 */
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com;

/// <summary>What IStream.Stat and IStorage.Stat report about a stream or storage.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct STATSTG
{
    /// <summary>
    /// When the name is requested, the callee allocates it and the caller frees it with
    /// CoTaskMemFree.
    /// </summary>
    public PWSTR pwcsName;
    public uint type;
    public ulong cbSize;
    public global::System.Runtime.InteropServices.ComTypes.FILETIME mtime;
    public global::System.Runtime.InteropServices.ComTypes.FILETIME ctime;
    public global::System.Runtime.InteropServices.ComTypes.FILETIME atime;
    public STGM grfMode;
    public uint grfLocksSupported;
    public global::System.Guid clsid;
    public uint grfStateBits;
    public uint reserved;
}
