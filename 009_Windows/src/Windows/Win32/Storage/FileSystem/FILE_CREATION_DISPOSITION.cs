using System.CodeDom.Compiler;

namespace Windows.Win32.Storage.FileSystem;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum FILE_CREATION_DISPOSITION : uint
{
    CREATE_NEW = 1u,

    CREATE_ALWAYS = 2u,

    OPEN_EXISTING = 3u,

    OPEN_ALWAYS = 4u,

    TRUNCATE_EXISTING = 5u,
}
