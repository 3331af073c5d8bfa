/*
 * Maps a WaveDeviceType to the packaged image URI the UI shows for that device. Each
 * firmware-update (Dfu) value resolves to the same image as its normal counterpart. Three device
 * types read a DeviceImageSelector to choose between colour or form variants. Any type without a
 * case throws.
 */
using System;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.Helpers
{
    internal static class ResourceHelper
    {
        /// <summary>
        /// Every path uses the ms-appx scheme, which resolves against the installed app package, so
        /// each named file must ship under Assets.
        /// </summary>
        public const string DeviceImagePathWave1 = "ms-appx:///Assets/ObvotoWave1.png";
        public const string DeviceImagePathWave3 = "ms-appx:///Assets/ObvotoWave3.png";
        public const string DeviceImagePathWave3Mk2 = "ms-appx:///Assets/ObvotoWave3Mk2.png";
        public const string DeviceImagePathWave3Mk2White = "ms-appx:///Assets/ObvotoWave3Mk2White.png";
        public const string DeviceImagePathWaveNeo = "ms-appx:///Assets/ObvotoWaveNeo.png";
        public const string DeviceImagePathWaveXLR = "ms-appx:///Assets/ObvotoWaveXLR.png";
        public const string DeviceImagePathWaveXLRMk2 = "ms-appx:///Assets/ObvotoWaveXlrMk2.png";
        public const string DeviceImagePathWaveXLRPro = "ms-appx:///Assets/ObvotoWaveXlrPro.png";
        public const string DeviceImagePathWaveXLRProMic12 = "ms-appx:///Assets/ObvotoWaveXlrProMic12.png";
        public const string DeviceImagePathWaveXLRProLineIn = "ms-appx:///Assets/ObvotoWaveXlrProLineIn.png";
        public const string DeviceImagePathWaveXLRProUsbAux = "ms-appx:///Assets/ObvotoWaveXlrProUsbAux.png";
        public const string DeviceImagePathWaveXLRDock = "ms-appx:///Assets/ObvotoXlrDock.png";
        /// <summary>
        /// Points at the same asset file as DeviceImagePathWaveXLRDock, so both dock generations
        /// show one image.
        /// </summary>
        public const string DeviceImagePathWaveXLRDockMk2 = "ms-appx:///Assets/ObvotoXlrDock.png";
        public const string DeviceImagePathNoWaveDevice = "ms-appx:///Assets/GenericMicrophone.png";
        public const string DeviceImagePathWaveGoBodyWorn = "ms-appx:///Assets/ObvotoWaveGoBodyWorn.png";
        public const string DeviceImagePathWaveGoHandHeld = "ms-appx:///Assets/ObvotoWaveGoHandHeld.png";
        public const string DeviceImagePathElmetecVoxaraBlack = "ms-appx:///Assets/ElmetecVoxaraBlack.png";
        public const string DeviceImagePathElmetecVoxaraWhite = "ms-appx:///Assets/ElmetecVoxaraWhite.png";

        /// <summary>
        /// Returns one of the constants above, chosen only by the switch below; the result is a URI
        /// string, and this method does not check that the file exists.
        /// </summary>
        public static string GetDeviceImagePathByWaveDeviceType(WaveDeviceType waveDeviceType,
            DeviceImageSelector? selector = null)
        {
            // A null selector falls back to the shared default, so only the Wave3Mk2, WaveGo and
            // ElmetecVoxara cases ever read it.
            selector ??= DeviceImageSelector.DefaultInstance;

            switch (waveDeviceType)
            {
                case WaveDeviceType.Wave1:
                case WaveDeviceType.Wave1Dfu:
                    return DeviceImagePathWave1;
                case WaveDeviceType.Wave3:
                case WaveDeviceType.Wave3Dfu:
                    return DeviceImagePathWave3;
                case WaveDeviceType.WaveNeo:
                case WaveDeviceType.WaveNeoDfu:
                    return DeviceImagePathWaveNeo;
                case WaveDeviceType.WaveXLR:
                case WaveDeviceType.WaveXlrDfu:
                    return DeviceImagePathWaveXLR;
                case WaveDeviceType.WaveXLRMk2:
                case WaveDeviceType.WaveXLRMk2Dfu:
                    return DeviceImagePathWaveXLRMk2;
                case WaveDeviceType.WaveXLRPro:
                case WaveDeviceType.WaveXLRProDfu:
                    return DeviceImagePathWaveXLRPro;
                case WaveDeviceType.WaveXLRMk2Dock:
                case WaveDeviceType.WaveXLRMk2DockDfu:
                    return DeviceImagePathWaveXLRDockMk2;
                case WaveDeviceType.WaveXLRDock:
                case WaveDeviceType.WaveXLRDockDfu:
                    return DeviceImagePathWaveXLRDock;
                case WaveDeviceType.Wave3MK2:
                case WaveDeviceType.Wave3MK2Dfu:
                    // Only an exact White variant picks the white image; every other colour
                    // variant gets the standard Mk2 image.
                    return selector.ColorVariant == HardwareColorVariant.White
                        ? DeviceImagePathWave3Mk2White
                        : DeviceImagePathWave3Mk2;
                case WaveDeviceType.WaveGo:
                    // Hand-held gets its own image and every other hardware type falls back to
                    // body-worn; unlike most devices here, WaveGo has no paired Dfu case.
                    return selector.HardwareType == ViewModels.ObvotoDevice.HardwareType.WaveGoHandHeld
                        ? DeviceImagePathWaveGoHandHeld
                        : DeviceImagePathWaveGoBodyWorn;
                case WaveDeviceType.ElmetecVoxara:
                    // Same White check as the Wave3 Mk2, but here the fallback is the black image.
                    return selector.ColorVariant == HardwareColorVariant.White
                        ? DeviceImagePathElmetecVoxaraWhite
                        : DeviceImagePathElmetecVoxaraBlack;
                case WaveDeviceType.NoWaveDevice:
                    return DeviceImagePathNoWaveDevice;
                default:
                    // Any enum value without a case lands here, so a new WaveDeviceType member
                    // needs a matching case or callers get NotImplementedException.
                    throw new NotImplementedException("No device image path for Wave device specified!");
            }
        }
    }
}
