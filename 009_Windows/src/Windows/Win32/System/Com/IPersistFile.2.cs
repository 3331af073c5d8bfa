/*
 * Declares file-based persistence: GetClassID from IPersist is declared again with new to keep the
 * slot order, then dirty checking, loading, saving and current-file lookup follow.
 */
namespace Windows.Win32.System.Com;

[global::System.Runtime.InteropServices.ComImport()]
[global::System.Runtime.InteropServices.Guid("0000010B-0000-0000-C000-000000000046")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
public interface IPersistFile : IPersist
{
    new unsafe void GetClassID(global::System.Guid* pClassID);

    /// <summary>
    /// The HRESULT is returned as is because S_FALSE, meaning no changes, is a success code.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    Windows.Win32.Foundation.HRESULT IsDirty();

    void Load(Windows.Win32.Foundation.PCWSTR pszFileName, STGM dwMode);

    /// <summary>
    /// fRemember says whether the named file becomes the current file; SaveCompleted then tells the
    /// object the save has finished.
    /// </summary>
    void Save(Windows.Win32.Foundation.PCWSTR pszFileName, Windows.Win32.Foundation.BOOL fRemember);

    void SaveCompleted(Windows.Win32.Foundation.PCWSTR pszFileName);

    /// <summary>
    /// The caller frees the returned name with CoTaskMemFree.
    /// </summary>
    unsafe void GetCurFile(Windows.Win32.Foundation.PWSTR* ppszFileName);
}
