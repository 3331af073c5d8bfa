using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.Storage.FileSystem;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[Flags]
public enum FILE_SHARE_MODE : uint
{
    FILE_SHARE_NONE = 0u,

    FILE_SHARE_DELETE = 4u,

    FILE_SHARE_READ = 1u,

    FILE_SHARE_WRITE = 2u,
}
