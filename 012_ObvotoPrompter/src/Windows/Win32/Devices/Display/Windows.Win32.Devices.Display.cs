/*
 * Mirrors the Windows display-configuration structures and enums used with QueryDisplayConfig and
 * DisplayConfigGetDeviceInfo. A query fills arrays of paths, each tying a source to a target, plus
 * mode entries tagged by DISPLAYCONFIG_MODE_INFO_TYPE. A path's adapter id and its source or
 * target id then go into a DISPLAYCONFIG_DEVICE_INFO_HEADER to ask for names. Field order and
 * types set the native layout, so fields must not be reordered or retyped. Warning CS0649 is
 * silenced because only native code writes these fields.
 */
namespace Windows.Win32.Devices.Display;

/// <summary>
/// A pixel extent of cx columns by cy rows; a 1920 by 1080 signal gives cx = 1920 and cy = 1080.
/// Both fields are unsigned, so subtracting one extent from another wraps around instead of going
/// negative.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct DISPLAYCONFIG_2DREGION
{
#pragma warning disable CS0649
    internal uint cx;

    internal uint cy;
#pragma warning restore CS0649
}

/// <summary>
/// Payload of a mode entry tagged DISPLAYCONFIG_MODE_INFO_TYPE_DESKTOP_IMAGE (3). Such entries come
/// back only when the query sets QDC_VIRTUAL_MODE_AWARE.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct DISPLAYCONFIG_DESKTOP_IMAGE_INFO
{
#pragma warning disable CS0649
    /// <summary>
    /// A size stored in a POINTL, so x is the width and y the height of the path source, not a
    /// position.
    /// </summary>
    internal global::Windows.Win32.Foundation.POINTL PathSourceSize;

    /// <summary>
    /// For these rectangles, width is right minus left and height is bottom minus top.
    /// </summary>
    internal global::Windows.Win32.Foundation.RECTL DesktopImageRegion;

    internal global::Windows.Win32.Foundation.RECTL DesktopImageClip;
#pragma warning restore CS0649
}

/// <summary>
/// Leading part of every device-info get or set request; the request struct must start with it so
/// the API can read type and size first. adapterId and id are normally copied from a path returned
/// by QueryDisplayConfig. Ids from an earlier query can name a path that no longer exists after a
/// display change.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct DISPLAYCONFIG_DEVICE_INFO_HEADER
{
#pragma warning disable CS0649
    /// <summary>
    /// Selects the request and must match the enclosing struct, for example GET_TARGET_NAME (2)
    /// with DISPLAYCONFIG_TARGET_DEVICE_NAME.
    /// </summary>
    internal global::Windows.Win32.Devices.Display.DISPLAYCONFIG_DEVICE_INFO_TYPE type;

    /// <summary>
    /// Byte size of the whole enclosing request, not of the header alone; giving only the header's
    /// size makes the API reject a name request.
    /// </summary>
    internal uint size;

    internal global::Windows.Win32.Foundation.LUID adapterId;

    /// <summary>
    /// The source id or the target id, whichever one the request type addresses.
    /// </summary>
    internal uint id;
#pragma warning restore CS0649
}

/// <summary>
/// Request kinds for the device-info calls: GET values read and SET values write. Values run from 1
/// to 17 (0x11) without gaps. Older Windows releases do not understand the later values and fail
/// the call.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal enum DISPLAYCONFIG_DEVICE_INFO_TYPE
{
    /// <summary>
    /// Pairs with DISPLAYCONFIG_SOURCE_DEVICE_NAME and needs a source id in the header.
    /// </summary>
    DISPLAYCONFIG_DEVICE_INFO_GET_SOURCE_NAME = 0x00000001,
    /// <summary>
    /// Pairs with DISPLAYCONFIG_TARGET_DEVICE_NAME and needs a target id in the header.
    /// </summary>
    DISPLAYCONFIG_DEVICE_INFO_GET_TARGET_NAME = 0x00000002,
    DISPLAYCONFIG_DEVICE_INFO_GET_TARGET_PREFERRED_MODE = 0x00000003,
    DISPLAYCONFIG_DEVICE_INFO_GET_ADAPTER_NAME = 0x00000004,
    DISPLAYCONFIG_DEVICE_INFO_SET_TARGET_PERSISTENCE = 0x00000005,
    DISPLAYCONFIG_DEVICE_INFO_GET_TARGET_BASE_TYPE = 0x00000006,
    DISPLAYCONFIG_DEVICE_INFO_GET_SUPPORT_VIRTUAL_RESOLUTION = 0x00000007,
    DISPLAYCONFIG_DEVICE_INFO_SET_SUPPORT_VIRTUAL_RESOLUTION = 0x00000008,
    DISPLAYCONFIG_DEVICE_INFO_GET_ADVANCED_COLOR_INFO = 0x00000009,
    DISPLAYCONFIG_DEVICE_INFO_SET_ADVANCED_COLOR_STATE = 0x0000000A,
    DISPLAYCONFIG_DEVICE_INFO_GET_SDR_WHITE_LEVEL = 0x0000000B,
    DISPLAYCONFIG_DEVICE_INFO_GET_MONITOR_SPECIALIZATION = 0x0000000C,
    DISPLAYCONFIG_DEVICE_INFO_SET_MONITOR_SPECIALIZATION = 0x0000000D,
    DISPLAYCONFIG_DEVICE_INFO_SET_RESERVED1 = 0x0000000E,
    DISPLAYCONFIG_DEVICE_INFO_GET_ADVANCED_COLOR_INFO_2 = 0x0000000F,
    DISPLAYCONFIG_DEVICE_INFO_SET_HDR_STATE = 0x00000010,
    DISPLAYCONFIG_DEVICE_INFO_SET_WCG_STATE = 0x00000011,
}

/// <summary>
/// Tag that says which layout a mode entry from QueryDisplayConfig holds: SOURCE means
/// DISPLAYCONFIG_SOURCE_MODE, TARGET means DISPLAYCONFIG_TARGET_MODE and DESKTOP_IMAGE means
/// DISPLAYCONFIG_DESKTOP_IMAGE_INFO. Reading the wrong layout yields meaningless numbers, so check
/// the tag first.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal enum DISPLAYCONFIG_MODE_INFO_TYPE
{
    DISPLAYCONFIG_MODE_INFO_TYPE_SOURCE = 0x00000001,
    DISPLAYCONFIG_MODE_INFO_TYPE_TARGET = 0x00000002,
    DISPLAYCONFIG_MODE_INFO_TYPE_DESKTOP_IMAGE = 0x00000003,
}

/// <summary>
/// One path links a source, the surface the desktop is rendered to, with a target, the output that
/// feeds a monitor. Bit 0x1 of flags marks an active path: with QDC_ONLY_ACTIVE_PATHS every
/// returned path has it, while QDC_ALL_PATHS also returns inactive paths. In a cloned setup one
/// source appears in two paths with different targets.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct DISPLAYCONFIG_PATH_INFO
{
#pragma warning disable CS0649
    /// <summary>
    /// Source side of the path; its adapter id and id fill the header of a GET_SOURCE_NAME request.
    /// </summary>
    internal global::Windows.Win32.Devices.Display.DISPLAYCONFIG_PATH_SOURCE_INFO sourceInfo;

    /// <summary>
    /// Target side of the path; its adapter id and id fill the header of a GET_TARGET_NAME request.
    /// </summary>
    internal global::Windows.Win32.Devices.Display.DISPLAYCONFIG_PATH_TARGET_INFO targetInfo;

    internal uint flags;
#pragma warning restore CS0649
}

/// <summary>
/// These are ordinal codes, not bit counts: 32 bits per pixel is 4, not 32, so map the value before
/// showing a depth. NONGDI (5) marks formats outside the GDI depths.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal enum DISPLAYCONFIG_PIXELFORMAT
{
    DISPLAYCONFIG_PIXELFORMAT_8BPP = 0x00000001,
    DISPLAYCONFIG_PIXELFORMAT_16BPP = 0x00000002,
    DISPLAYCONFIG_PIXELFORMAT_24BPP = 0x00000003,
    DISPLAYCONFIG_PIXELFORMAT_32BPP = 0x00000004,
    DISPLAYCONFIG_PIXELFORMAT_NONGDI = 0x00000005,
}

/// <summary>
/// A rate kept as a fraction to avoid rounding: 59.94 Hz is 60000/1001. Denominator can be 0 when
/// the rate is unspecified, so check it before dividing, and divide as doubles because both fields
/// are unsigned integers.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct DISPLAYCONFIG_RATIONAL
{
#pragma warning disable CS0649
    internal uint Numerator;

    internal uint Denominator;
#pragma warning restore CS0649
}

/// <summary>
/// Clockwise rotation of a target. IDENTITY is 1, so a zeroed value is not a valid rotation.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal enum DISPLAYCONFIG_ROTATION
{
    DISPLAYCONFIG_ROTATION_IDENTITY = 0x00000001,
    DISPLAYCONFIG_ROTATION_ROTATE90 = 0x00000002,
    DISPLAYCONFIG_ROTATION_ROTATE180 = 0x00000003,
    DISPLAYCONFIG_ROTATION_ROTATE270 = 0x00000004,
}

/// <summary>
/// How a source is scaled onto a target. The enum has no Flags attribute, and PREFERRED (0x80) is a
/// value of its own, not a bit added to the values 1 to 5.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal enum DISPLAYCONFIG_SCALING
{
    DISPLAYCONFIG_SCALING_IDENTITY = 0x00000001,
    DISPLAYCONFIG_SCALING_CENTERED = 0x00000002,
    DISPLAYCONFIG_SCALING_STRETCHED = 0x00000003,
    DISPLAYCONFIG_SCALING_ASPECTRATIOCENTEREDMAX = 0x00000004,
    DISPLAYCONFIG_SCALING_CUSTOM = 0x00000005,
    DISPLAYCONFIG_SCALING_PREFERRED = 0x00000080,
}

/// <summary>
/// INTERLACED and INTERLACED_UPPERFIELDFIRST share the value 2. A value of 2 therefore cannot tell
/// them apart, ToString returns one of the two names, and a switch cannot list both as separate
/// cases. UNSPECIFIED is 0, the value of a zeroed field.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal enum DISPLAYCONFIG_SCANLINE_ORDERING
{
    DISPLAYCONFIG_SCANLINE_ORDERING_UNSPECIFIED = 0,
    DISPLAYCONFIG_SCANLINE_ORDERING_PROGRESSIVE = 0x00000001,
    DISPLAYCONFIG_SCANLINE_ORDERING_INTERLACED = 0x00000002,
    DISPLAYCONFIG_SCANLINE_ORDERING_INTERLACED_UPPERFIELDFIRST = 0x00000002,
    DISPLAYCONFIG_SCANLINE_ORDERING_INTERLACED_LOWERFIELDFIRST = 0x00000003,
}

/// <summary>
/// Request and reply for GET_SOURCE_NAME. Set header.type to 1, header.size to the size of this
/// struct, and the header's adapterId and id from a path's source. On success viewGdiDeviceName
/// holds the source's GDI device name as a null-terminated wide string, the same name that other
/// GDI display calls use.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct DISPLAYCONFIG_SOURCE_DEVICE_NAME
{
    internal global::Windows.Win32.Devices.Display.DISPLAYCONFIG_DEVICE_INFO_HEADER header;

    internal global::Windows.Win32.Devices.Display.__char_32 viewGdiDeviceName;
}

/// <summary>
/// Size of the source surface in pixels and its top-left corner in desktop coordinates. The primary
/// source sits at (0, 0), so a 1920-pixel-wide source placed to its left has position.x = -1920.
/// Width and height are unsigned, while position is signed.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct DISPLAYCONFIG_SOURCE_MODE
{
#pragma warning disable CS0649
    internal uint width;

    internal uint height;

    internal global::Windows.Win32.Devices.Display.DISPLAYCONFIG_PIXELFORMAT pixelFormat;

    internal global::Windows.Win32.Foundation.POINTL position;
#pragma warning restore CS0649
}

/// <summary>
/// Request and reply for GET_TARGET_NAME (2), with the header id set to a path's target id. flags
/// tells which other fields hold valid data, so read the EDID ids and the friendly name only when
/// flags marks them valid; otherwise they can be zero or empty.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct DISPLAYCONFIG_TARGET_DEVICE_NAME
{
#pragma warning disable CS0649
    internal global::Windows.Win32.Devices.Display.DISPLAYCONFIG_DEVICE_INFO_HEADER header;

    internal global::Windows.Win32.Devices.Display.DISPLAYCONFIG_TARGET_DEVICE_NAME_FLAGS flags;

    /// <summary>
    /// Connector kind. A built-in panel may report INTERNAL, LVDS or DISPLAYPORT_EMBEDDED, so test
    /// all three to detect one.
    /// </summary>
    internal global::Windows.Win32.Devices.Display.DISPLAYCONFIG_VIDEO_OUTPUT_TECHNOLOGY outputTechnology;

    internal ushort edidManufactureId;

    internal ushort edidProductCodeId;

    /// <summary>
    /// Distinguishes several connectors of the same kind on one adapter.
    /// </summary>
    internal uint connectorInstance;

    internal global::Windows.Win32.Devices.Display.__char_64 monitorFriendlyDeviceName;

    /// <summary>
    /// Device interface path of the monitor, which can be matched against paths from SetupAPI
    /// device-interface enumeration.
    /// </summary>
    internal global::Windows.Win32.Devices.Display.__char_128 monitorDevicePath;
#pragma warning restore CS0649
}

/// <summary>
/// Target mode entry; it holds only the video signal timing of the target.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal struct DISPLAYCONFIG_TARGET_MODE
{
#pragma warning disable CS0649
    internal global::Windows.Win32.Devices.Display.DISPLAYCONFIG_VIDEO_SIGNAL_INFO targetVideoSignalInfo;
#pragma warning restore CS0649
}

/// <summary>
/// Topology reported when QueryDisplayConfig is called with QDC_DATABASE_CURRENT. The values are
/// distinct bits, but the type has no Flags attribute and the query reports a single one of them.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal enum DISPLAYCONFIG_TOPOLOGY_ID
{
    DISPLAYCONFIG_TOPOLOGY_INTERNAL = 0x00000001,
    DISPLAYCONFIG_TOPOLOGY_CLONE = 0x00000002,
    DISPLAYCONFIG_TOPOLOGY_EXTEND = 0x00000004,
    DISPLAYCONFIG_TOPOLOGY_EXTERNAL = 0x00000008,
}

/// <summary>
/// Connector kinds. OTHER is -1, and INTERNAL is written as unchecked((int)0x80000000), which is
/// int.MinValue: the underlying type is int and the plain hex literal would exceed its range. No
/// member has the value 7, and ordering comparisons on these values carry no meaning.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
internal enum DISPLAYCONFIG_VIDEO_OUTPUT_TECHNOLOGY
{
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_OTHER = -1,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_HD15 = 0x00000000,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_SVIDEO = 0x00000001,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_COMPOSITE_VIDEO = 0x00000002,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_COMPONENT_VIDEO = 0x00000003,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_DVI = 0x00000004,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_HDMI = 0x00000005,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_LVDS = 0x00000006,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_D_JPN = 0x00000008,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_SDI = 0x00000009,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_DISPLAYPORT_EXTERNAL = 0x0000000A,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_DISPLAYPORT_EMBEDDED = 0x0000000B,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_UDI_EXTERNAL = 0x0000000C,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_UDI_EMBEDDED = 0x0000000D,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_SDTVDONGLE = 0x0000000E,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_MIRACAST = 0x0000000F,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_INDIRECT_WIRED = 0x00000010,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_INDIRECT_VIRTUAL = 0x00000011,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_DISPLAYPORT_USB_TUNNEL = 0x00000012,
    DISPLAYCONFIG_OUTPUT_TECHNOLOGY_INTERNAL = unchecked((int)0x80000000),
}

/// <summary>
/// Query flags for QueryDisplayConfig, combinable under Flags. Exactly one of ALL_PATHS,
/// ONLY_ACTIVE_PATHS and DATABASE_CURRENT is required; VIRTUAL_MODE_AWARE, INCLUDE_HMD and
/// VIRTUAL_REFRESH_RATE_AWARE may be OR'd on. For example, ONLY_ACTIVE_PATHS | VIRTUAL_MODE_AWARE
/// gives 0x2 | 0x10 = 0x12. No member has the value 0x8.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0046:'if' statement can be simplified")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Preserving Windows native type name")]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Flags]
internal enum QUERY_DISPLAY_CONFIG_FLAGS : uint
{
    QDC_ALL_PATHS = 0x00000001,
    QDC_ONLY_ACTIVE_PATHS = 0x00000002,
    QDC_DATABASE_CURRENT = 0x00000004,
    /// <summary>
    /// With this bit set, the returned mode entries may include desktop image entries, so the code
    /// must handle all three mode tags.
    /// </summary>
    QDC_VIRTUAL_MODE_AWARE = 0x00000010,
    QDC_INCLUDE_HMD = 0x00000020,
    QDC_VIRTUAL_REFRESH_RATE_AWARE = 0x00000040,
}
