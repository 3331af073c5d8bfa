using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.Gdi;

/// <summary>Contains information about the display device specified by the <c>iDevNum</c> parameter.</summary>
[StructLayout(LayoutKind.Sequential)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public struct DISPLAY_DEVICEW
{
  /// <summary>The size, in bytes, of the structure. This must be initialized correctly prior to use.</summary>
  public uint cb;

  /// <summary>An array of characters that contains the device name that was used to query information.</summary>
  public __char_32 DeviceName;

  /// <summary>An array of characters that contains a description of the display device.</summary>
  public __char_128 DeviceString;

  /// <summary>A set of bit flags that specify properties of the device.</summary>
  public DISPLAY_DEVICE_STATE_FLAGS StateFlags;

  /// <summary>An array of characters that contains the plug and play identifier of the device. This member is <c>NULL</c> if this is a non-plug and play display device.</summary>
  public __char_128 DeviceID;

  /// <summary>A key in the registry that contains instance information for the device (such as monitor information).</summary>
  public __char_128 DeviceKey;
}
