/*
 * Lays out the path and mode records of the Windows display configuration API as plain structs, so
 * arrays of them can be filled by native calls and read field by field. A path pairs a source
 * record with a target record, each naming an adapter and an id on it. A mode record's infoType
 * tells which of its three overlaid members holds valid data. CS0649 is silenced because no C#
 * code assigns these fields.
 */
using System.Runtime.InteropServices;

// The DISPLAYCONFIG structs 012's Devices.Display file names but does not declare, laid out as in
// wingdi.h (DISPLAYCONFIG_PATH_INFO is 72 bytes, DISPLAYCONFIG_MODE_INFO 64). Internal like 012's.
namespace Windows.Win32.Devices.Display
{
#pragma warning disable CS0649
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    internal struct DISPLAYCONFIG_PATH_SOURCE_INFO
    {
        /// <summary>
        /// adapterId and id together identify the source; the id alone is only unique within one
        /// adapter.
        /// </summary>
        internal global::Windows.Win32.Foundation.LUID adapterId;
        internal uint id;
        /// <summary>
        /// modeInfoIdx and _bitfield share the same four bytes, so writing one changes the other.
        /// </summary>
        internal _Anonymous_e__Union Anonymous;
        internal uint statusFlags;

        [StructLayout(LayoutKind.Explicit)]
        internal struct _Anonymous_e__Union
        {
            [FieldOffset(0)] internal uint modeInfoIdx;
            [FieldOffset(0)] internal uint _bitfield;
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    internal struct DISPLAYCONFIG_PATH_TARGET_INFO
    {
        internal global::Windows.Win32.Foundation.LUID adapterId;
        internal uint id;
        internal _Anonymous_e__Union Anonymous;
        internal DISPLAYCONFIG_VIDEO_OUTPUT_TECHNOLOGY outputTechnology;
        internal DISPLAYCONFIG_ROTATION rotation;
        internal DISPLAYCONFIG_SCALING scaling;
        internal DISPLAYCONFIG_RATIONAL refreshRate;
        internal DISPLAYCONFIG_SCANLINE_ORDERING scanLineOrdering;
        /// <summary>
        /// A four-byte BOOL, so the field keeps the native layout; zero means the target is not
        /// available.
        /// </summary>
        internal global::Windows.Win32.Foundation.BOOL targetAvailable;
        internal uint statusFlags;

        [StructLayout(LayoutKind.Explicit)]
        internal struct _Anonymous_e__Union
        {
            [FieldOffset(0)] internal uint modeInfoIdx;
            [FieldOffset(0)] internal uint _bitfield;
        }
    }

    /// <summary>
    /// A single uint reached through a union, kept so the field has the native size of four bytes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    internal struct DISPLAYCONFIG_TARGET_DEVICE_NAME_FLAGS
    {
        internal _Anonymous_e__Union Anonymous;

        [StructLayout(LayoutKind.Explicit)]
        internal struct _Anonymous_e__Union
        {
            [FieldOffset(0)] internal uint value;
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    internal struct DISPLAYCONFIG_VIDEO_SIGNAL_INFO
    {
        /// <summary>
        /// The ulong comes first, so the struct is aligned on eight bytes.
        /// </summary>
        internal ulong pixelRate;
        internal DISPLAYCONFIG_RATIONAL hSyncFreq;
        internal DISPLAYCONFIG_RATIONAL vSyncFreq;
        internal DISPLAYCONFIG_2DREGION activeSize;
        internal DISPLAYCONFIG_2DREGION totalSize;
        internal _Anonymous_e__Union Anonymous;
        internal DISPLAYCONFIG_SCANLINE_ORDERING scanLineOrdering;

        [StructLayout(LayoutKind.Explicit)]
        internal struct _Anonymous_e__Union
        {
            [FieldOffset(0)] internal uint videoStandard;
            [FieldOffset(0)] internal uint _bitfield;
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    internal struct DISPLAYCONFIG_MODE_INFO
    {
        internal DISPLAYCONFIG_MODE_INFO_TYPE infoType;
        internal uint id;
        internal global::Windows.Win32.Foundation.LUID adapterId;
        internal _Anonymous_e__Union Anonymous;

        [StructLayout(LayoutKind.Explicit)]
        internal struct _Anonymous_e__Union
        {
            /// <summary>
            /// All three members start at offset 0, so the union is as large as its largest member;
            /// read only the one that infoType names.
            /// </summary>
            [FieldOffset(0)] internal DISPLAYCONFIG_TARGET_MODE targetMode;
            [FieldOffset(0)] internal DISPLAYCONFIG_SOURCE_MODE sourceMode;
            [FieldOffset(0)] internal DISPLAYCONFIG_DESKTOP_IMAGE_INFO desktopImageInfo;
        }
    }
#pragma warning restore CS0649
}
