/*
 * Holds the onboarding wizard's per-device data: a display name, image and video assets, and the
 * ordered list of wizard page types to show. The constructor runs a single switch on the device
 * type, which fills in the name, the assets and WizardPages. After that, a caller can call
 * InsertFirmwareUpdatePageIfRequired to put a firmware-update page at the front. For a device type
 * the switch does not handle, an error is logged, WizardPages stays empty and every asset except
 * DeviceImage stays null.
 */
using System;
using System.Collections.ObjectModel;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.Views.Onboarding.Pages;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Windows.Media.Playback;

namespace Obvoto.WaveLink.Views.Onboarding;

public class WizardDeviceInfo
{
	/// <summary>
	/// Field initializers run before the constructor body, so the logger already exists when the
	/// default branch of the switch logs. GetRequiredService throws if no logger is registered, so
	/// App.Current.Services must be set up before any instance is created.
	/// </summary>
	private readonly ILogger<WizardDeviceInfo> _log = App.Current.Services.GetRequiredService<ILogger<WizardDeviceInfo>>();

	public WizardDeviceInfo(WaveDeviceType waveDeviceType)
	{
		ConfigureForObvotoDevice(waveDeviceType);
	}

	/// <summary>
	/// The setter is public, but changing it later only changes DeviceImage. The name, the other
	/// assets and WizardPages keep the values from the constructor.
	/// </summary>
	public WaveDeviceType WaveDeviceType { get; set; }

	public string DeviceName { get; set; }

	/// <summary>
	/// A new Uri is built on every read from the current WaveDeviceType, so unlike the assets set
	/// in the switch, it follows later changes to that property.
	/// </summary>
	public Uri DeviceImage => new Uri(ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType));

	/// <summary>
	/// Set only for WaveXLRPro; null for every other device type.
	/// </summary>
	public Uri DeviceImageBack { get; set; }

	/// <summary>
	/// Set only for WaveXLR, WaveXLRDock, WaveXLRMk2 and XLRDockMk2; null otherwise.
	/// </summary>
	public Uri MicrophoneConnectionImage { get; set; }

	/// <summary>
	/// Set only for WaveXLR, WaveXLRDock and WaveXLRMk2. XLRDockMk2 gets a connection image but no
	/// video.
	/// </summary>
	public IMediaPlaybackSource MicrophoneConnectionVideo { get; set; }

	/// <summary>
	/// Holds page types in display order. Because the collection is observable, a bound view sees
	/// the front insertion made later by InsertFirmwareUpdatePageIfRequired. The property is
	/// get-only, but its contents can be changed.
	/// </summary>
	public ObservableCollection<Type> WizardPages { get; } = new ObservableCollection<Type>();

	/// <summary>
	/// Null for WaveXLRPro, which uses its own headphone page, and for unknown device types.
	/// </summary>
	public Uri HeadsetConnectionImage { get; set; }

	/// <summary>
	/// Null for XLRDockMk2, WaveXLRPro and unknown device types.
	/// </summary>
	public IMediaPlaybackSource HeadsetConnectionVideo { get; set; }

	/// <summary>
	/// Set only for Wave3 and Wave3MK2.
	/// </summary>
	public IMediaPlaybackSource MuteDeviceVideo { get; set; }

	/// <summary>
	/// Set only for Wave3 and Wave3MK2.
	/// </summary>
	public IMediaPlaybackSource MultifunctionalDialVideo { get; set; }

	/// <summary>
	/// Set for every device type the switch handles.
	/// </summary>
	public Uri MicrophonePositionImage { get; set; }

	public void InsertFirmwareUpdatePageIfRequired(ObvotoDeviceViewModel obvotoDeviceViewModel)
	{
		// Checking index 0 keeps the insert to a single one across repeated calls. For example, a
		// Wave3 list of five pages becomes six on the first call and stays six after that. Count
		// <= 0 guards the empty list of an unknown device before index 0 is read. When no update
		// is available, a firmware page that is already present is not removed.
		if (obvotoDeviceViewModel.FirmwareUpdates.IsUpdateAvailable && (WizardPages.Count <= 0 || !(WizardPages[0] == typeof(WizardPageFirmwareUpdate))))
		{
			WizardPages.Insert(0, typeof(WizardPageFirmwareUpdate));
		}
	}

	private void ConfigureForObvotoDevice(WaveDeviceType waveDeviceType)
	{
		// Assigned before the switch, so DeviceImage resolves even for unknown types, where
		// nothing else is set.
		WaveDeviceType = waveDeviceType;
		switch (waveDeviceType)
		{
		// Five pages: hardware controls, headphones, microphone position, manual gain and
		// monitoring.
		case WaveDeviceType.Wave3:
			DeviceName = "Wave:3";
			HeadsetConnectionImage = new Uri("ms-appx:///Assets/ObvotoWave13Back.png");
			HeadsetConnectionVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWave3ConnectHeadphones.mp4"));
			MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoWave13PositionMicrophone.jpg");
			MuteDeviceVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWave3MuteDevice.mp4"));
			MultifunctionalDialVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWave3MultifunctionalDial.mp4"));
			WizardPages.Add(typeof(WizardPageHardwareControlsWave3));
			WizardPages.Add(typeof(WizardPageConnectHeadphones));
			WizardPages.Add(typeof(WizardPagePositionMicrophone));
			WizardPages.Add(typeof(WizardPageGain));
			WizardPages.Add(typeof(WizardPageMonitoring));
			break;
		// Only four pages with no monitoring page, and no mute or dial videos.
		case WaveDeviceType.WaveNeo:
			DeviceName = "Wave Neo";
			MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoWaveNeoPositionMicrophone.jpg");
			HeadsetConnectionImage = new Uri("ms-appx:///Assets/WizardObvotoWaveNeoConnectHeadphones.png");
			HeadsetConnectionVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWaveNeoConnectHeadphones.mp4"));
			WizardPages.Add(typeof(WizardPageHardwareControlsWaveNeo));
			WizardPages.Add(typeof(WizardPageConnectHeadphones));
			WizardPages.Add(typeof(WizardPagePositionMicrophone));
			WizardPages.Add(typeof(WizardPageGain));
			break;
		// Shares the headset image and position image with Wave3 but has no mute or dial videos.
		case WaveDeviceType.Wave1:
			DeviceName = "Wave:1";
			HeadsetConnectionImage = new Uri("ms-appx:///Assets/ObvotoWave13Back.png");
			HeadsetConnectionVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWave1ConnectHeadphones.mp4"));
			MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoWave13PositionMicrophone.jpg");
			WizardPages.Add(typeof(WizardPageHardwareControlsWave1));
			WizardPages.Add(typeof(WizardPageConnectHeadphones));
			WizardPages.Add(typeof(WizardPagePositionMicrophone));
			WizardPages.Add(typeof(WizardPageGain));
			WizardPages.Add(typeof(WizardPageMonitoring));
			break;
		// Starts with the microphone connection page, because this device needs a separate
		// microphone plugged in first.
		case WaveDeviceType.WaveXLR:
			DeviceName = "Wave XLR";
			MicrophoneConnectionImage = new Uri("ms-appx:///Assets/WizardObvotoWaveXlrConnectMicrophone.png");
			HeadsetConnectionImage = new Uri("ms-appx:///Assets/ObvotoWaveXlrBack.png");
			HeadsetConnectionVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWaveXlrConnectHeadphones.mp4"));
			MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
			MicrophoneConnectionVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWaveXlrConnectMicrophone.mp4"));
			WizardPages.Add(typeof(WizardPageConnectMicrophone));
			WizardPages.Add(typeof(WizardPageHardwareControlsWaveXlr));
			WizardPages.Add(typeof(WizardPageConnectHeadphones));
			WizardPages.Add(typeof(WizardPagePositionMicrophone));
			WizardPages.Add(typeof(WizardPageGain));
			WizardPages.Add(typeof(WizardPageMonitoring));
			break;
		// Both images use the same resource path as DeviceImage. The hardware-controls page comes
		// last here, not near the start.
		case WaveDeviceType.WaveXLRDock:
			DeviceName = "XLR Dock";
			MicrophoneConnectionImage = new Uri(ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType.WaveXLRDock));
			HeadsetConnectionImage = new Uri(ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType.WaveXLRDock));
			HeadsetConnectionVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoXlrDockConnectHeadphones.mp4"));
			MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
			MicrophoneConnectionVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoXlrDockConnectMicrophone.mp4"));
			WizardPages.Add(typeof(WizardPageConnectMicrophone));
			WizardPages.Add(typeof(WizardPageConnectHeadphones));
			WizardPages.Add(typeof(WizardPagePositionMicrophone));
			WizardPages.Add(typeof(WizardPageGain));
			WizardPages.Add(typeof(WizardPageMonitoring));
			WizardPages.Add(typeof(WizardPageHardwareControlsXlrDock));
			break;
		// Same page order as Wave3, but WizardPageAutoGain replaces the manual gain page.
		case WaveDeviceType.Wave3MK2:
			DeviceName = "Wave:3 MK.2";
			HeadsetConnectionImage = new Uri("ms-appx:///Assets/ObvotoWave13Back.png");
			HeadsetConnectionVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWave3Mk2ConnectHeadphones.mp4"));
			MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoWave13PositionMicrophone.jpg");
			MuteDeviceVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWave3Mk2MuteDevice.mp4"));
			MultifunctionalDialVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWave3Mk2MultifunctionalDial.mp4"));
			WizardPages.Add(typeof(WizardPageHardwareControlsWave3));
			WizardPages.Add(typeof(WizardPageConnectHeadphones));
			WizardPages.Add(typeof(WizardPagePositionMicrophone));
			WizardPages.Add(typeof(WizardPageAutoGain));
			WizardPages.Add(typeof(WizardPageMonitoring));
			break;
		// Same page order as WaveXLR, with its own hardware-controls page and auto gain.
		case WaveDeviceType.WaveXLRMk2:
			DeviceName = "Wave XLR MK.2";
			MicrophoneConnectionImage = new Uri("ms-appx:///Assets/WizardObvotoWaveXlrConnectMicrophone.png");
			HeadsetConnectionImage = new Uri("ms-appx:///Assets/ObvotoWaveXlrBack.png");
			HeadsetConnectionVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWaveXlrMk2ConnectHeadphones.mp4"));
			MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
			MicrophoneConnectionVideo = Windows.Media.Core.MediaSource.CreateFromUri(new Uri("ms-appx:///Assets/WizardObvotoWaveXlrMk2ConnectMicrophone.mp4"));
			WizardPages.Add(typeof(WizardPageConnectMicrophone));
			WizardPages.Add(typeof(WizardPageHardwareControlsWaveXlrMk2));
			WizardPages.Add(typeof(WizardPageConnectHeadphones));
			WizardPages.Add(typeof(WizardPagePositionMicrophone));
			WizardPages.Add(typeof(WizardPageAutoGain));
			WizardPages.Add(typeof(WizardPageMonitoring));
			break;
		// Sets no videos at all, so the connect pages get null video sources for this device.
		case WaveDeviceType.XLRDockMk2:
			DeviceName = "XLR Dock MK.2";
			MicrophoneConnectionImage = new Uri(ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType.XLRDockMk2));
			HeadsetConnectionImage = new Uri(ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType.XLRDockMk2));
			MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
			WizardPages.Add(typeof(WizardPageConnectMicrophone));
			WizardPages.Add(typeof(WizardPageConnectHeadphones));
			WizardPages.Add(typeof(WizardPagePositionMicrophone));
			WizardPages.Add(typeof(WizardPageAutoGain));
			WizardPages.Add(typeof(WizardPageMonitoring));
			WizardPages.Add(typeof(WizardPageHardwareControlsXlrDock));
			break;
		// Uses dedicated headphone and voice-monitoring pages placed after auto gain, and is the
		// only type that sets DeviceImageBack.
		case WaveDeviceType.WaveXLRPro:
			DeviceName = "Wave XLR Pro";
			DeviceImageBack = new Uri("ms-appx:///Assets/ObvotoWaveXlrProBack.png");
			MicrophonePositionImage = new Uri("ms-appx:///Assets/WizardObvotoXlrPositionMicrophone.jpg");
			WizardPages.Add(typeof(WizardPageHardwareControlsWaveXlrPro));
			WizardPages.Add(typeof(WizardPagePositionMicrophone));
			WizardPages.Add(typeof(WizardPageAutoGain));
			WizardPages.Add(typeof(WizardPageConnectHeadphonesXLRPro));
			WizardPages.Add(typeof(WizardPageVoiceMonitoringXLRPro));
			break;
		default:
			// Only logs; the wizard then has no pages unless a firmware page is inserted later.
			_log.LogError("Unknown WaveDeviceType.");
			break;
		}
	}
}
