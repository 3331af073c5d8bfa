/*
 * Integer codes for the two monitor settings, brightness and contrast.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum AsyncMonitorSetting
    {
        Brightness = 0,
        Contrast = 1
    }
}
