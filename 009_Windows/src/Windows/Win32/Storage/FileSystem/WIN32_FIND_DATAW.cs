using System.CodeDom.Compiler;
using ComTypes = global::System.Runtime.InteropServices.ComTypes;

namespace Windows.Win32.Storage.FileSystem;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct WIN32_FIND_DATAW
{
    public uint dwFileAttributes;

    public ComTypes.FILETIME ftCreationTime;

    public ComTypes.FILETIME ftLastAccessTime;

    public ComTypes.FILETIME ftLastWriteTime;

    public uint nFileSizeHigh;

    public uint nFileSizeLow;

    public uint dwReserved0;

    public uint dwReserved1;

    public __char_260 cFileName;

    public __char_14 cAlternateFileName;
}
