/*
 * Lists the single COM interface, IDisposable, that ComWrappers exposes to WinRT callers for the
 * AudioDeviceManager type. The entry pairs its interface id with the matching ABI vtable pointer.
 */
using static System.Runtime.InteropServices.ComWrappers;
using WinRT;
// ReSharper disable InconsistentNaming

namespace WinRT.Obvoto_WaveLink_AppLogicVtableClasses
{
    internal sealed class Obvoto_WaveLink_AppLogic_Services_DeviceSupport_AudioDeviceManagerWinRTTypeDetails : IWinRTExposedTypeDetails
    {
        public unsafe ComInterfaceEntry[] GetExposedInterfaces()
        {
            return [
                new ComInterfaceEntry
                {
                    IID = global::ABI.System.IDisposableMethods.IID,
                    Vtable = global::ABI.System.IDisposableMethods.AbiToProjectionVftablePtr
                }];
        }
    }
}
