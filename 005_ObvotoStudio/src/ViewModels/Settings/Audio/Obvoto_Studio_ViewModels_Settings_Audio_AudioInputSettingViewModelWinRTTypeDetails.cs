using System.Runtime.InteropServices;
using WinRT;

namespace WinRT.Obvoto_StudioVtableClasses
{
    /// <summary>
    /// Lists the COM interfaces a WinRT caller can query on a device setting view model (the audio
    /// input setting, and the LED, low-light and device-info settings that share its shape):
    /// INotifyPropertyChanged for XAML bindings and IDisposable.
    /// </summary>
    internal sealed class Obvoto_Studio_ViewModels_Settings_Audio_AudioInputSettingViewModelWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces()
        {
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
