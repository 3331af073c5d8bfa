/*
 * Tells the WinRT interop layer which COM interfaces to expose when this managed object is handed
 * to native code: property-change notification and disposal, each given by its interface ID and
 * the vtable that forwards native calls to the managed object.
 */
namespace WinRT.Obvoto_WaveLinkVtableClasses
{
    internal sealed class Obvoto_WaveLink_ViewModels_AudioDevices_GenericIODeviceViewModelWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces() => [
            new()
            {
                IID = global::ABI.System.ComponentModel.INotifyPropertyChangedMethods.IID,
                Vtable = global::ABI.System.ComponentModel.INotifyPropertyChangedMethods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.System.IDisposableMethods.IID,
                Vtable = global::ABI.System.IDisposableMethods.AbiToProjectionVftablePtr
            },
            ];
    }
}
