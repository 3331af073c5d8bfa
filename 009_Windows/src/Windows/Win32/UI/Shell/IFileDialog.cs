/*
 * Declares a file dialog interface derived from IModalWindow. Classic COM interop does not carry
 * base-interface methods into the derived vtable, so Show is redeclared first, which makes each
 * later method line up with its native slot. Reordering, inserting or removing any declaration
 * here would call the wrong native method.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.UI.Shell;

[ComImport]
[Guid("42F85136-DB7E-439C-85F1-E4075D135FC8")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe interface IFileDialog : IModalWindow
{
    void Show([Optional] Windows.Win32.Foundation.HWND hwndOwner);

    /// <summary>
    /// rgFilterSpec points to an array of cFileTypes filter entries.
    /// </summary>
    void SetFileTypes(uint cFileTypes, Windows.Win32.UI.Shell.Common.COMDLG_FILTERSPEC* rgFilterSpec);

    void SetFileTypeIndex(uint iFileType);

    void GetFileTypeIndex(out uint piFileType);

    /// <summary>
    /// The cookie returned here is what Unadvise needs later to detach the same event sink.
    /// </summary>
    void Advise(IFileDialogEvents pfde, out uint pdwCookie);

    void Unadvise(uint dwCookie);

    void SetOptions(FILEOPENDIALOGOPTIONS fos);

    /// <summary>
    /// GetOptions writes through a pointer, whereas SetOptions takes the value directly.
    /// </summary>
    void GetOptions(FILEOPENDIALOGOPTIONS* pfos);

    void SetDefaultFolder(IShellItem psi);

    void SetFolder(IShellItem psi);

    void GetFolder(out IShellItem ppsi);

    void GetCurrentSelection(out IShellItem ppsi);

    void SetFileName(Windows.Win32.Foundation.PCWSTR pszName);

    void GetFileName(Windows.Win32.Foundation.PWSTR* pszName);

    void SetTitle(Windows.Win32.Foundation.PCWSTR pszTitle);

    void SetOkButtonLabel(Windows.Win32.Foundation.PCWSTR pszText);

    void SetFileNameLabel(Windows.Win32.Foundation.PCWSTR pszLabel);

    void GetResult(out IShellItem ppsi);

    void AddPlace(IShellItem psi, FDAP fdap);

    void SetDefaultExtension(Windows.Win32.Foundation.PCWSTR pszDefaultExtension);

    /// <summary>
    /// Close takes an HRESULT value as its argument rather than returning one.
    /// </summary>
    void Close(Windows.Win32.Foundation.HRESULT hr);

    void SetClientGuid(global::System.Guid* guid);

    void ClearClientData();

    void SetFilter(IShellItemFilter pFilter);
}
