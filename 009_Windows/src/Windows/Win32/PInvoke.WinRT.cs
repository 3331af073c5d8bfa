/*
 * Declares RoGetActivationFactory, which returns the factory of a Windows Runtime class named by
 * an HSTRING as the interface iid, and SetThreadExecutionState, which keeps the system or display
 * from idling.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Power;
using Windows.Win32.System.WinRT;

namespace Windows.Win32;

/// <summary>Imports from combase.dll and the power API.</summary>
public static partial class PInvoke
{
    [DllImport("combase.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows8.0")]
    public static extern unsafe HRESULT RoGetActivationFactory(HSTRING activatableClassId, Guid* iid, [MarshalAs(UnmanagedType.IUnknown)] out object factory);

    /// <summary>
    /// Returns the previous state, or 0 on failure. Without ES_CONTINUOUS, the call only resets the
    /// idle timers once.
    /// </summary>
    [DllImport("KERNEL32.dll", ExactSpelling = true)]
    [SupportedOSPlatform("windows5.1.2600")]
    public static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE esFlags);
}
