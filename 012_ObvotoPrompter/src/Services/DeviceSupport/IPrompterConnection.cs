/*
 * Connection to one hardware prompter, with paired set and get calls for power, horizontal flip,
 * brightness, contrast, rotation and idle timeout. Each setter returns a bool. Power, flip,
 * contrast and idle timeout have support probes, but brightness and rotation do not. The
 * connection is disposable, so its owner releases it when finished.
 */
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Prompter.Services.DeviceSupport;

internal interface IPrompterConnection : IDisposable
{
    bool SetPowerMode(bool inPowerOn);
    bool IsPowerOn();

    bool SetFlipHorizontal(bool inFlipHorizontal);
    bool IsFlippedHorizontally();

    bool SetBrightness(double brightness);
    double GetBrightness();

    bool SetContrast(double contrast);
    double GetContrast();

    bool SetRotation(PROMPTER_ROTATION_STATE rotation);
    PROMPTER_ROTATION_STATE GetRotation();

    bool IsPowerControlSupported();
    bool IsHorizontalFlipSupported();
    bool IsContrastSupported();

    bool IsConnectedViaUsbCAltMode();

    /// <summary>How long the prompter waits without input before it turns its display off.</summary>
    TimeSpan GetIdleTimeout();
    bool SetIdleTimeout(TimeSpan timeout);
    bool IsIdleTimeoutSupported();
}
