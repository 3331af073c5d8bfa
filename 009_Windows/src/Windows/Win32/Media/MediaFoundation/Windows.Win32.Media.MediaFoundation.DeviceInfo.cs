using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Media.MediaFoundation;

/// <summary>
/// The DEVICE_INFO structure stores properties about a device.
/// </summary>
[StructLayout(LayoutKind.Sequential),
 GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DEVICE_INFO
{
    /// <summary>
    /// The friendly name for device.
    /// </summary>
    public BSTR pFriendlyDeviceName;

    /// <summary>
    /// A unique identifier for device.
    /// </summary>
    public BSTR pUniqueDeviceName;

    /// <summary>
    /// The device manufacturer.
    /// </summary>
    public BSTR pManufacturerName;

    /// <summary>
    /// The device model.
    /// </summary>
    public BSTR pModelName;

    /// <summary>
    /// The URL of the device icon.
    /// </summary>
    public BSTR pIconURL;
}
