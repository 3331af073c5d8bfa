/*
 * Bit flags, one per member, that combine with OR; for example, RESTART_NO_CRASH with
 * RESTART_NO_REBOOT gives 0x1 | 0x8 = 0x9.
 */
using System;

namespace Windows.Win32.System.Recovery;

[Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum REGISTER_APPLICATION_RESTART_FLAGS : uint
{
    RESTART_NO_CRASH = 0x1,
    RESTART_NO_HANG = 0x2,
    RESTART_NO_PATCH = 0x4,
    RESTART_NO_REBOOT = 0x8,
}
