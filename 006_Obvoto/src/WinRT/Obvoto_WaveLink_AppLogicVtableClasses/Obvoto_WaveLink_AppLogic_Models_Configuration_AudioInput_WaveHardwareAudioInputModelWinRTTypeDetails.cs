/*
 * Lists the COM interfaces that ComWrappers exposes to WinRT callers for the
 * WaveHardwareAudioInputModel type: INotifyPropertyChanged and IDisposable. Each entry pairs an
 * interface id with the vtable pointer of its ABI projection, and a new array is built on each
 * call.
 */
using static System.Runtime.InteropServices.ComWrappers;
using WinRT;
// ReSharper disable InconsistentNaming

namespace WinRT.Obvoto_WaveLink_AppLogicVtableClasses
{
    internal sealed class Obvoto_WaveLink_AppLogic_Models_Configuration_AudioInput_WaveHardwareAudioInputModelWinRTTypeDetails : IWinRTExposedTypeDetails
    {
        public unsafe ComInterfaceEntry[] GetExposedInterfaces()
        {
            return [
                new ComInterfaceEntry
                {
                    IID = global::ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                    Vtable = global::ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr
                },
                new ComInterfaceEntry
                {
                    IID = global::ABI.System.IDisposableMethods.IID,
                    Vtable = global::ABI.System.IDisposableMethods.AbiToProjectionVftablePtr
                }];
        }
    }
}
