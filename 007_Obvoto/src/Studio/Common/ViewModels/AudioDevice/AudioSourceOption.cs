/*
 * Represents one entry in an audio source list, either a specific device or a "none" entry made by
 * CreateNone. Key gives the value used to match the entry.
 */
using System;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.Common.ViewModels.AudioDevice;

public sealed partial class AudioSourceOption : ObservableObject
{
	public static readonly String NoneKey = String.Empty;

	private readonly String _displayName;

	[ObservableProperty]
	public partial Boolean IsDefault { get; set; }

	private AudioSourceOption(String displayName)
	{
		this.Kind = AudioSourceKind.None;
		this.AudioDevice = null;
		_displayName = displayName;
	}

	public AudioSourceOption(AudioDeviceViewModel audioDevice)
	{
		this.AudioDevice = audioDevice;
		// The name is copied once, so a later change to the device's Name does not change
		// DisplayName.
		_displayName = audioDevice.Name;
		this.Kind = AudioSourceKind.Device;
	}

	public static AudioSourceOption CreateNone(String displayName) =>
		new(displayName);

	public String DisplayName => _displayName;
	public AudioSourceKind Kind { get; }
	public AudioDeviceViewModel AudioDevice { get; }
	/// <summary>
	/// A None entry returns NoneKey; a device entry returns the device's current Id.
	/// </summary>
	public String Key => this.Kind switch
	{
		AudioSourceKind.None => NoneKey,
		_ => this.AudioDevice.Id,
	};
}
