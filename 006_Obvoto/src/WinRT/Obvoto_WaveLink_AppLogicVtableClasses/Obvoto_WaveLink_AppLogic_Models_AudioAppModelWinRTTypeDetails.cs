/*
 * Lists the interfaces a managed object exposes to native WinRT callers through ComWrappers. There
 * is one entry, which pairs the INotifyPropertyChanged interface ID with its ABI vtable pointer so
 * that native code can subscribe to property change notifications.
 */
using Microsoft.UI.Xaml;
using System.Runtime.InteropServices;
using WinRT;
using WinRT.Interop;

namespace WinRT.Obvoto_WaveLink_AppLogicVtableClasses
{
    internal sealed class Obvoto_WaveLink_AppLogic_Models_AudioAppModelWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
            // A fresh array is built on every call.
            return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
            {
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
                {
                    IID = global::ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                    Vtable = global::ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr
                },
            };
        }
    }
}
