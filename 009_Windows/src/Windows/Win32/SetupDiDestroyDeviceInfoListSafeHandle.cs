/*
 * Owns a device information set from SetupDiGetClassDevs and destroys it exactly once, when
 * disposed or finalized.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32;

/// <summary>Owns a device information set and destroys it (SetupDiDestroyDeviceInfoList) when released.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public class SetupDiDestroyDeviceInfoListSafeHandle : SafeHandle
{
    /// <summary>
    /// -1 is the value SetupDiGetClassDevs returns on failure and the value each new instance
    /// starts with.
    /// </summary>
    private static readonly nint INVALID_HANDLE_VALUE = new nint(-1);

    public SetupDiDestroyDeviceInfoListSafeHandle()
        : base(INVALID_HANDLE_VALUE, true)
    {
    }

    public SetupDiDestroyDeviceInfoListSafeHandle(nint preexistingHandle, bool ownsHandle = true)
        : base(INVALID_HANDLE_VALUE, ownsHandle)
    {
        // Stores the raw value after base construction; with ownsHandle false, ReleaseHandle never
        // runs for it.
        this.SetHandle(preexistingHandle);
    }

    /// <summary>Both -1 and 0 are no set.</summary>
    public override bool IsInvalid => this.handle.ToInt64() == -1L || this.handle.ToInt64() == 0L;

    /// <summary>
    /// Runs only for a valid, owned handle, and the call's result becomes the success of the
    /// release.
    /// </summary>
    protected override bool ReleaseHandle() => PInvoke.SetupDiDestroyDeviceInfoList(new((nint)this.handle));
}
