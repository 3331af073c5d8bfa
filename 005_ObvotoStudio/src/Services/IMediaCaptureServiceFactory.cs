using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.Services;

/// <summary>
/// Defines an abstraction for a factory which creates <see cref="IMediaCaptureService"/> instances.
/// </summary>
internal interface IMediaCaptureServiceFactory
{
    /// <summary>
    /// Creates a <see cref="IMediaCaptureService"/> instance for the given devices.
    /// </summary>
    /// <param name="videoDevice">The video device to use.</param>
    /// <param name="audioDevice">The audio device to use.</param>
    /// <returns>A new <see cref="IMediaCaptureService"/> instance.</returns>
    IMediaCaptureService Create(IVideoDeviceModel videoDevice, IAudioDeviceModel audioDevice);
}
