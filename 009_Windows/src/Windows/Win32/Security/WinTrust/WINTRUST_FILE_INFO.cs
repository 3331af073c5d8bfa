using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.Security.WinTrust;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct WINTRUST_FILE_INFO
{
    public uint cbStruct;

    public Foundation.PCWSTR pcwszFilePath;

    public Foundation.HANDLE hFile;

    public unsafe Guid* pgKnownSubject;
}
