/*
 * Lists the COM interface entries a managed object exposes to WinRT through ComWrappers. There are
 * two, INotifyPropertyChanged and IDisposable, and each pairs the interface ID that native callers
 * query for with the ABI vtable pointer that forwards calls to the managed implementation.
 */
using Microsoft.UI.Xaml;
using System.Runtime.InteropServices;
using WinRT;
using WinRT.Interop;

namespace WinRT.Obvoto_WaveLink_AppLogicVtableClasses
{
    internal sealed class Obvoto_WaveLink_AppLogic_Models_Configuration_AudioInput_VirtualAudioInputModelWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
            // Every call returns a new array, with the entries in declaration order: property
            // change notification first, then disposal.
            return new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[]
            {
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
                {
                    IID = global::ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                    Vtable = global::ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr
                },
                new global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry
                {
                    IID = global::ABI.System.IDisposableMethods.IID,
                    Vtable = global::ABI.System.IDisposableMethods.AbiToProjectionVftablePtr
                },
            };
        }
    }
}
