    /*
     * Asynchronously creates Windows Core Audio interfaces for a device ID: IAudioMeterInformation
     * for reading peak levels and IAudioEndpointVolume for volume and mute control.
     */
    using System.Threading.Tasks;
    using Windows.Devices.Enumeration;
    using Windows.Win32;
    using Windows.Win32.Media.Audio.Endpoints;
    using Windows.Win32.System.Com;


#pragma warning disable CS0169, CS1587, CS1591, CS1712
    namespace Obvoto.Studio.Common.Services
    {
        public interface IAudioInterfaceFactory
        {
            Task<IAudioMeterInformation> CreateAudioMeterInformationAsync(string deviceId);

            Task<IAudioEndpointVolume> CreateAudioEndpointVolumeAsync(string deviceId);
        }
        #pragma warning restore CS0067
    }
