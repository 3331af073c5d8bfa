using System.Runtime.InteropServices;

namespace Windows.Win32.UI.Shell;

/// <summary>The Shell's activation manager coclass; cast an instance to <see cref="IApplicationActivationManager"/>.</summary>
[ComImport]
[Guid("45BA127D-10A8-46EA-8AB7-56EA9078943C")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public class ApplicationActivationManager
{
}
