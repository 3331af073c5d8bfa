/*
 * Callback interface passed to IFileDialog.Advise. Each method receives the dialog that raised it.
 * OnShareViolation and OnOverwrite also receive an item and a pointer through which the handler
 * writes its response value.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.UI.Shell;

[ComImport]
[Guid("973510DB-7D7F-452B-8975-74A85828D354")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows6.0.6000")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public unsafe interface IFileDialogEvents
{
    void OnFileOk(IFileDialog pfd);

    void OnFolderChanging(IFileDialog pfd, IShellItem psiFolder);

    void OnFolderChange(IFileDialog pfd);

    void OnSelectionChange(IFileDialog pfd);

    /// <summary>
    /// The handler writes one FDE_SHAREVIOLATION_RESPONSE value through pResponse.
    /// </summary>
    void OnShareViolation(IFileDialog pfd, IShellItem psi, FDE_SHAREVIOLATION_RESPONSE* pResponse);

    void OnTypeChange(IFileDialog pfd);

    /// <summary>
    /// The handler writes one FDE_OVERWRITE_RESPONSE value through pResponse.
    /// </summary>
    void OnOverwrite(IFileDialog pfd, IShellItem psi, FDE_OVERWRITE_RESPONSE* pResponse);
}
