#pragma warning disable
using System;
using System.CodeDom.Compiler;

namespace Windows.Win32
{
    namespace Graphics.Gdi
    {
        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        [Flags]
        public enum DISPLAY_DEVICE_STATE_FLAGS : uint
        {
            DISPLAY_DEVICE_ATTACHED_TO_DESKTOP = 0x1,
            DISPLAY_DEVICE_MULTI_DRIVER = 0x2,
            DISPLAY_DEVICE_PRIMARY_DEVICE = 0x4,
            DISPLAY_DEVICE_MIRRORING_DRIVER = 0x8,
            DISPLAY_DEVICE_VGA_COMPATIBLE = 0x10,
            DISPLAY_DEVICE_REMOVABLE = 0x20,
            DISPLAY_DEVICE_ACC_DRIVER = 0x40,
            DISPLAY_DEVICE_MODESPRUNED = 0x8000000,
            DISPLAY_DEVICE_RDPUDD = 0x1000000,
            DISPLAY_DEVICE_REMOTE = 0x4000000,
            DISPLAY_DEVICE_DISCONNECT = 0x2000000,
            DISPLAY_DEVICE_TS_COMPATIBLE = 0x200000,
            DISPLAY_DEVICE_UNSAFE_MODES_ON = 0x80000,
            DISPLAY_DEVICE_ACTIVE = 0x1,
            DISPLAY_DEVICE_ATTACHED = 0x2
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
        public enum MONITOR_FROM_FLAGS : uint
        {
            MONITOR_DEFAULTTONEAREST = 0x2,
            MONITOR_DEFAULTTONULL = 0x0,
            MONITOR_DEFAULTTOPRIMARY = 0x1
        }
    }
}
