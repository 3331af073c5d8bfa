using Microsoft.Extensions.Logging;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

namespace Obvoto.WaveLink.AppLogic.Models.IODevices
{
    internal class OutputDeviceFactory : IOutputDeviceFactory
    {
        private ILoggerFactory _loggerFactory;
        private IAudioDeviceManager _audioDeviceManager;

        public OutputDeviceFactory(ILoggerFactory _loggerFactory, IAudioDeviceManager _audioDeviceManager)
        {
            this._loggerFactory = _loggerFactory;
            this._audioDeviceManager = _audioDeviceManager;
        }

        public IOutputDevice Create(Datatypes.Interfaces.IAudioDeviceInfo audioDeviceInfo)
        {
            // Engine device details carry only a Wave Link id and a name: the output is one of Wave
            // Link's own software outputs, unmuted at full volume until the engine reports otherwise.
            var deviceInformation = IOAudioDeviceInformation.Create(audioDeviceInfo, isMuted: false, volume: 1.0f, AudioDeviceType.WaveSoftwareOutputDevice);
            // Every call returns a new device with its own logger; nothing is cached, so two calls
            // for one device give separate objects sharing one device manager.
            return new OutputDevice(deviceInformation, this._audioDeviceManager, this._loggerFactory.CreateLogger<OutputDevice>());
        }

        public IOutputDevice Create(IOAudioDeviceInformation audioDeviceInformation)
        {
            // Prepared information is passed through unchanged.
            return new OutputDevice(audioDeviceInformation, this._audioDeviceManager, this._loggerFactory.CreateLogger<OutputDevice>());

        }

    }
}
