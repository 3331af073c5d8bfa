/*
 * Bit flags in a signed int. AO_NONE is zero, and combining the other four gives 0x02000007.
 */
using System;

namespace Windows.Win32.UI.Shell;

[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum ACTIVATEOPTIONS : int
{
    AO_NONE = 0x0,

    AO_DESIGNMODE = 0x1,

    AO_NOERRORUI = 0x2,

    AO_NOSPLASHSCREEN = 0x4,

    AO_PRELAUNCH = 0x02000000,
}
