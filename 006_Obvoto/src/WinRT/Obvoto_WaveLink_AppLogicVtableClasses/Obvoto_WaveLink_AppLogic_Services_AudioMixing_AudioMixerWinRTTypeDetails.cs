/*
 * Supplies the ComWrappers interface table for a managed object exposed to WinRT. Only IDisposable
 * is listed, so this table gives native callers disposal but no property change notifications.
 */
using Microsoft.UI.Xaml;
using System.Runtime.InteropServices;
using WinRT;
using WinRT.Interop;

namespace WinRT.Obvoto_WaveLink_AppLogicVtableClasses
{
    internal sealed class Obvoto_WaveLink_AppLogic_Services_AudioMixing_AudioMixerWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
            return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
            {
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
                {
                    // Pairs the IDisposable interface ID with the ABI vtable pointer for that
                    // projected interface.
                    IID = global::ABI.System.IDisposableMethods.IID,
                    Vtable = global::ABI.System.IDisposableMethods.AbiToProjectionVftablePtr
                },
            };
        }
    }
}
