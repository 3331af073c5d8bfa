/*
 * COM interface with three activation calls, each keyed by an application identifier string. One
 * takes an argument string and options, one takes a shell item array and a verb, and one takes
 * only a shell item array. Each call reports a process id through an out parameter, and because
 * PreserveSig is not set, a failing HRESULT surfaces as an exception.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.UI.Shell;

[ComImport]
[Guid("2E941141-7F97-4756-BA1D-9DECDE894A3D")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows8.0")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public interface IApplicationActivationManager
{
    /// <summary>
    /// options is a flag set, so ACTIVATEOPTIONS values can be combined with OR.
    /// </summary>
    void ActivateApplication(Windows.Win32.Foundation.PCWSTR appUserModelId, Windows.Win32.Foundation.PCWSTR arguments, ACTIVATEOPTIONS options, out uint processId);

    void ActivateForFile(Windows.Win32.Foundation.PCWSTR appUserModelId, IShellItemArray itemArray, Windows.Win32.Foundation.PCWSTR verb, out uint processId);

    void ActivateForProtocol(Windows.Win32.Foundation.PCWSTR appUserModelId, IShellItemArray itemArray, out uint processId);
}
