/*
 * Describes an audio device as a record of ID, name, type and output channel, plus a settable
 * display name. Equality compares ID, name and display name but ignores type and channel, and
 * hashing uses the ID alone. Placeholder entries are recognised purely by reserved ID values.
 */
using Obvoto.WaveCast.Services;
using System;

namespace Obvoto.WaveCast.Models;
public record AudioDevice(int DeviceID, String DeviceName, WaveCastAPI.AudioDeviceType Type, WaveCastAPI.WaveLinkOutputChannels WLchannel)
{
    /// <summary>
    /// Sometimes we want a name that is different from what WaveLink returns
    /// For example, "Default" instead of the device's own name
    /// </summary>
    public String? DisplayName { get; set; }

    /// <summary>
    /// Two devices that differ only in Type or WLchannel compare equal, while a changed DisplayName
    /// makes them unequal.
    /// </summary>
    public virtual bool Equals(AudioDevice? other)
    {
        if (other is null)
            return false;

        return this.DeviceID == other.DeviceID && this.DeviceName == other.DeviceName && this.DisplayName == other.DisplayName;
    }

    /// <summary>
    /// Hashing on DeviceID alone stays consistent with Equals, because equal devices always share
    /// an ID.
    /// </summary>
    public override int GetHashCode()
    {
        return this.DeviceID.GetHashCode();
    }

    public bool IsValid()
    {
        return this.DeviceID > 0 && this.DeviceName != String.Empty;
    }

    public bool IsDefaultPlaceholder()
    {
        return this.DeviceID == 1;
    }

    public bool IsTurnedOffPlaceholder()
    {
        // ID 2 counts as the turned-off placeholder only for inputs; an output with ID 2 is
        // treated as an ordinary device.
        return this.DeviceID == 2 && this.IsInput();
    }

    public bool IsInput()
    {
        return this.Type == WaveCastAPI.AudioDeviceType.Input;
    }

    public bool IsOutput()
    {
        return this.Type == WaveCastAPI.AudioDeviceType.Output;
    }

    /// <summary>
    /// DisplayName is left out, so deconstruction yields only the four positional values.
    /// </summary>
    public void Deconstruct(out int DeviceID, out string DeviceName, out WaveCastAPI.AudioDeviceType Type, out WaveCastAPI.WaveLinkOutputChannels WLchannel)
    {
        DeviceID = this.DeviceID;
        DeviceName = this.DeviceName;
        Type = this.Type;
        WLchannel = this.WLchannel;
    }
}
