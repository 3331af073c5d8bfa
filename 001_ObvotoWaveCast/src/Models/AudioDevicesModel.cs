/*
 * Keeps the application's cached lists of local and remote audio input and output devices, filled
 * from WaveCastAPI and kept current by BackendConnection events. Init fills the four lists and
 * then the four default-device fields. The backend's add, remove and default-change events then
 * update this state and are passed on to subscribers through this class's own events. Selection
 * changes reported by the backend are matched by id against a cached list, chosen remote or local
 * by the application mode, and raised as DeviceSetFromRemote. Device changes requested through
 * ChangeOutputDevice or ChangeInputDevice go straight to WaveCastAPI and leave the lists
 * untouched.
 */
using Obvoto.WaveCast.Services;
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvoto.WaveCast.Models
{
    public class AudioDevicesModel
    {
        /// <summary>
        /// Read only by the two ...ChangedFromRemote handlers, to decide whether a reported id is
        /// looked up in the remote or the local list.
        /// </summary>
        private readonly ApplicationModeModel ModeModel;

        //List local outputDevices
        private List<AudioDevice> mLocalOutputDevices = new List<AudioDevice>();

        //List remote ouutput devices
        private List<AudioDevice> mRemoteOutputDevices = new List<AudioDevice>();

        //List local input devices
        private List<AudioDevice> mLocalInputDevices = new List<AudioDevice>();

        //List remote input devices
        private List<AudioDevice> mRemoteInputDevices = new List<AudioDevice>();


        //Local System Default Output Device
        public AudioDevice _defaultOutputLocal;

        //Remote System Default Output Device
        public AudioDevice _defaultOutputRemote;

        //Local System Default Input Device
        public AudioDevice _defaultInputLocal;

        //Remote System Default Input Device
        public AudioDevice _defaultInputRemote;

        //WaveCastVirtual devcie
        public AudioDevice _WaveCastVirtualOutput = null;

        /// <summary>
        /// In every delegate and event here, remote tells subscribers which side's list or default
        /// the change belongs to.
        /// </summary>
        public delegate void DefaultDeviceNameUpdatedHandler(bool remote);
        public delegate void DeviceAddedHandler(AudioDevice device, bool remote);
        public delegate void DeviceRemovedHandler(AudioDevice device, bool remote);
        public delegate void DeviceSetFromRemoteHandler(AudioDevice device);

        /// <summary>
        /// Raised on every backend add, including when the device was already listed and no list
        /// changed.
        /// </summary>
        public event DeviceAddedHandler DeviceAdded;
        public event DeviceRemovedHandler DeviceRemoved;
        public event DeviceSetFromRemoteHandler DeviceSetFromRemote;
        /// <summary>
        /// Carries only the remote flag, so subscribers read the new device from the matching
        /// _default... field, which is already updated when this fires.
        /// </summary>
        public event DefaultDeviceNameUpdatedHandler DefaultOutputDeviceNameUpdated;
        public event DefaultDeviceNameUpdatedHandler DefaultInputDeviceNameUpdated;

        /// <summary>
        /// The handlers are attached before Init runs, so backend events can reach the lists at any
        /// time after construction.
        /// </summary>
        public AudioDevicesModel(BackendConnection backendConnection, ApplicationModeModel modeModel)
        {
            ModeModel = modeModel;

            backendConnection.DeviceAdded += HandleDeviceAdded;
            backendConnection.DeviceRemoved += HandleDeviceRemoved;
            backendConnection.OutputDeviceChanged += HandleOutputChangedFromRemote;
            backendConnection.InputDeviceChanged += HandleInputChangedFromRemote;
            backendConnection.DefaultDeviceChanged += HandleDefaultDeviceChanged;
        }

        //Get all available local and remote audio in input and output devices
        public void Init()
        {
            // Each Get... call clears its list before refilling it, so devices added by events
            // before Init are replaced by the engine's current lists.
            GetLocalOutputs();
            GetLocalInputs();
            GetRemoteOutputs();
            GetRemoteInputs();
            // Defaults are read after the lists and are created only while their field is still
            // null.
            GetDefaultOutputDevice(true);
            GetDefaultOutputDevice(false);
            GetDefaultInputDevice(true);
            GetDefaultInputDevice(false);
        }

        /// <summary>
        /// These return the live list, not a copy, so callers see later event-driven changes, and
        /// any change a caller makes alters this model's state.
        /// </summary>
        public List<AudioDevice> ReturnLocalOutputDevices()
        {
            return mLocalOutputDevices;
        }
        public List<AudioDevice> ReturnRemoteOutputDevices()
        {
            return mRemoteOutputDevices;
        }
        public List<AudioDevice> ReturnLocalInputDevices()
        {
            return mLocalInputDevices;
        }
        public List<AudioDevice> ReturnRemoteInputDevices()
        {
            return mRemoteInputDevices;
        }
        /// <summary>
        /// Builds a new AudioDevice on each successful call and returns null when the engine
        /// reports no virtual output for that side.
        /// </summary>
        public AudioDevice GetWaveCastVirtualAudio(bool remote)
        {
            WaveCastAPI.EGACOutputDeviceInstance device;

            if (!WaveCastAPI.GetWaveCastVirtualOutput(out device, remote))
            {
                return null;
            }
            // These casts do no range check, so a raw value with no matching enum member is kept
            // as an unnamed enum value.
            WaveCastAPI.WaveLinkOutputChannels wavelink = (WaveCastAPI.WaveLinkOutputChannels)device.WaveLinkID;
            WaveCastAPI.AudioDeviceType audioType = (WaveCastAPI.AudioDeviceType)device.DeviceType;
            return new AudioDevice(device.DeviceID, device.FriendlyName, audioType, wavelink);

        }

        /// <summary>
        /// The bool passed to WaveCastAPI is true for input and false for output, which is the
        /// convention every call in this class follows.
        /// </summary>
        public AudioDevice GetCurrentOutput()
        {
            WaveCastAPI.EGACOutputDeviceInstance device;

            if (!WaveCastAPI.GetLocalSelectedDevice(false, out device))
            {
                return null;
            }
            // Matches only by DeviceID against the cached list, so the result is null when the
            // selected device is not in that list.
            return mLocalOutputDevices.FirstOrDefault(obj => obj.DeviceID == device.DeviceID);
        }

        public AudioDevice GetCurrentInput()
        {
            WaveCastAPI.EGACOutputDeviceInstance device;

            if (!WaveCastAPI.GetLocalSelectedDevice(true, out device))
            {
                return null;
            }
            return mLocalInputDevices.FirstOrDefault(obj => obj.DeviceID == device.DeviceID);
        }

        //Get local output devices available and populate local list
        public bool GetLocalOutputs()
        {
            // Clearing first makes each call a full rebuild rather than an append.
            mLocalOutputDevices.Clear();

            int devicesCount = WaveCastAPI.GetLocalDeviceCount(false);

            // The uint counter and int count are compared as long, so a negative count runs no
            // iterations instead of wrapping.
            for (uint i = 0; i < devicesCount; i++)
            {
                WaveCastAPI.EGACOutputDeviceInstance device;

                // An index the engine fails to return is skipped, so the list can end up shorter
                // than devicesCount.
                if (WaveCastAPI.GetLocalDeviceAtIndex(i, false, out device))
                {
                    WaveCastAPI.WaveLinkOutputChannels wavelink = (WaveCastAPI.WaveLinkOutputChannels)device.WaveLinkID;
                    WaveCastAPI.AudioDeviceType audioType = (WaveCastAPI.AudioDeviceType)device.DeviceType;

                    AudioDevice dev = new AudioDevice(device.DeviceID, device.FriendlyName, audioType, wavelink);
                    // Only devices that pass IsValid are kept.
                    if (dev.IsValid())
                    {
                        mLocalOutputDevices.Add(dev);
                    }
                }
            }

            // True when at least one valid device was found; an empty or failing engine gives
            // false and an empty list.
            return mLocalOutputDevices.Count > 0;
        }

        //Get local input devices avaialbe and populate local list
        public bool GetLocalInputs()
        {
            mLocalInputDevices.Clear();

            int devicesCount = WaveCastAPI.GetLocalDeviceCount(true);

            for (uint i = 0; i < devicesCount; i++)
            {
                WaveCastAPI.EGACOutputDeviceInstance device;

                if (WaveCastAPI.GetLocalDeviceAtIndex(i, true, out device))
                {
                    WaveCastAPI.WaveLinkOutputChannels wavelink = (WaveCastAPI.WaveLinkOutputChannels)device.WaveLinkID;
                    WaveCastAPI.AudioDeviceType audioType = (WaveCastAPI.AudioDeviceType)device.DeviceType;

                    AudioDevice dev = new AudioDevice(device.DeviceID, device.FriendlyName, audioType, wavelink);
                    if (dev.IsValid())
                    {
                        mLocalInputDevices.Add(dev);
                    }
                }
            }

            return mLocalInputDevices.Count > 0;

        }

        //Get remote audio output devices available and populate remote list
        public bool GetRemoteOutputs()
        {
            // Same rebuild as GetLocalOutputs, but it reads the remote side's output devices.
            mRemoteOutputDevices.Clear();

            int devicesCount = WaveCastAPI.GetRemoteDeviceCount(false);

            for (uint i = 0; i < devicesCount; i++)
            {
                WaveCastAPI.EGACOutputDeviceInstance device;

                if (WaveCastAPI.GetRemoteDeviceAtIndex(i, false, out device))
                {
                    WaveCastAPI.WaveLinkOutputChannels wavelink = (WaveCastAPI.WaveLinkOutputChannels)device.WaveLinkID;
                    WaveCastAPI.AudioDeviceType audioType = (WaveCastAPI.AudioDeviceType)device.DeviceType;

                    AudioDevice dev = new AudioDevice(device.DeviceID, device.FriendlyName, audioType, wavelink);
                    if (dev.IsValid())
                    {
                        mRemoteOutputDevices.Add(dev);
                    }
                }
            }

            return mRemoteOutputDevices.Count > 0;
        }

        //Get remote audio input devices available and poulate remote list
        public bool GetRemoteInputs()
        {
            // Same rebuild for the remote side's input devices.
            mRemoteInputDevices.Clear();

            int deviceCount = WaveCastAPI.GetRemoteDeviceCount(true);

            for (uint i = 0; i < deviceCount; i++)
            {
                WaveCastAPI.EGACOutputDeviceInstance device;

                if (WaveCastAPI.GetRemoteDeviceAtIndex(i, true, out device))
                {
                    WaveCastAPI.WaveLinkOutputChannels wavelink = (WaveCastAPI.WaveLinkOutputChannels)device.WaveLinkID;
                    WaveCastAPI.AudioDeviceType audioType = (WaveCastAPI.AudioDeviceType)device.DeviceType;

                    AudioDevice dev = new AudioDevice(device.DeviceID, device.FriendlyName, audioType, wavelink);
                    if (dev.IsValid())
                    {
                        mRemoteInputDevices.Add(dev);
                    }
                }
            }
            return mRemoteInputDevices.Count > 0;
        }

        //Get current ouput device selected in Obvoto backend
        public AudioDevice GetSelectedOutputDeviceAtRemote()
        {
            WaveCastAPI.EGACOutputDeviceInstance device;

            // The engine's selection is resolved against the cached remote output list by
            // DeviceID, so it returns null when the API fails or the id is not cached.
            if (!WaveCastAPI.GetCurrentSelectedDeviceFromRemote(out device, false))
            {
                return null;
            }

            return mRemoteOutputDevices.FirstOrDefault(obj => obj.DeviceID == device.DeviceID);
        }

        //Get current input device selected in Obvoto backend
        public AudioDevice GetSelectedInputDeviceAtRemote()
        {
            WaveCastAPI.EGACOutputDeviceInstance device;

            if (!WaveCastAPI.GetCurrentSelectedDeviceFromRemote(out device, true))
            {
                return null;
            }
            return mRemoteInputDevices.FirstOrDefault(obj => obj.DeviceID == device.DeviceID);
        }

        /// <summary>
        /// The engine call's outcome is not checked, and nothing in this class changes as a direct
        /// result.
        /// </summary>
        public void ChangeOutputDevice(int outputId)
        {
            WaveCastAPI.ChangeDevice(outputId, false);
        }

        public void ChangeInputDevice(int inputID)
        { 
            WaveCastAPI.ChangeDevice(inputID, true);
        }

        /// <summary>
        /// Returns the stored default for the requested side and creates it only on first use. Once
        /// set, the field changes only through HandleDefaultDeviceChanged.
        /// </summary>
        private AudioDevice GetDefaultOutputDevice(bool remote)
        {
            WaveCastAPI.EGACOutputDeviceInstance device;

            // The return value is not checked. The device read here is used only when the field
            // below is still null.
            WaveCastAPI.GetCurrentDefaultDevice(remote, false, out device);

            if (remote)
            {
                if (_defaultOutputRemote is null)
                {
                    _defaultOutputRemote = new AudioDevice(device.DeviceID, device.FriendlyName, WaveCastAPI.AudioDeviceType.Output, WaveCastAPI.WaveLinkOutputChannels.None);
  
                }
                return _defaultOutputRemote;
            }
            else
            {
                if (_defaultOutputLocal is null)
                {
                    _defaultOutputLocal = new AudioDevice(device.DeviceID, device.FriendlyName, WaveCastAPI.AudioDeviceType.Output, WaveCastAPI.WaveLinkOutputChannels.None);
                }
                return _defaultOutputLocal;
            }

        }

        private AudioDevice GetDefaultInputDevice(bool remote)
        {
            WaveCastAPI.EGACOutputDeviceInstance device;

            WaveCastAPI.GetCurrentDefaultDevice(remote, true, out device);

            if (remote)
            {
                if (_defaultInputRemote is null)
                {
                    _defaultInputRemote = new AudioDevice(device.DeviceID, device.FriendlyName, WaveCastAPI.AudioDeviceType.Input, WaveCastAPI.WaveLinkOutputChannels.None);

                }
                return _defaultInputRemote;
            }
            else
            {
                if (_defaultInputLocal is null)
                {
                    _defaultInputLocal = new AudioDevice(device.DeviceID, device.FriendlyName, WaveCastAPI.AudioDeviceType.Input, WaveCastAPI.WaveLinkOutputChannels.None);
                }
                return _defaultInputLocal;
            }
        }

        /// <summary>
        /// Replaces the stored default for the device's direction and side, then raises the
        /// matching name-updated event. A device that is neither output nor input changes nothing
        /// and raises nothing.
        /// </summary>
        public void HandleDefaultDeviceChanged(AudioDevice device, bool remote)
        {
            if (device.IsOutput() & remote)
            {
                _defaultOutputRemote = device;
            }
            else if (device.IsOutput() && !remote)
            {
                _defaultOutputLocal = device;
            }else if (device.IsInput() & remote)
            {
                _defaultInputRemote = device;
            }
            else if (device.IsInput() && !remote)
            {
                _defaultInputLocal = device;
            }

            if (device.IsOutput())
            {
                DefaultOutputDeviceNameUpdated?.Invoke(remote);
            }else if (device.IsInput())
            {
                DefaultInputDeviceNameUpdated?.Invoke(remote);
            }
        }

        //Gets called when an audio output device is changed through Obvoto backend via Obvoto SW or Obvoto HID
        public void HandleOutputChangedFromRemote(int deviceID)
        {
            if (ModeModel.IsGamingMode)
            {
                AudioDevice device = mRemoteOutputDevices.FirstOrDefault(obj => obj.DeviceID == deviceID);
        
                if (device != null)
                {
                    DeviceSetFromRemote?.Invoke(device);
                }
            }
            else if (ModeModel.IsStreamingMode)
            {
                AudioDevice device = mLocalOutputDevices.FirstOrDefault(obj => obj.DeviceID == deviceID);
                if (device != null)
                {
                    DeviceSetFromRemote?.Invoke(device);
                }
            }
        }

        //Gets called when an audio iput device is changed through Obvoto backend via Obvoto SW or Obvoto HID
        public void HandleInputChangedFromRemote(int deviceID)
        {
            // Uses the same mode-to-list mapping as the output handler, applied to the input
            // lists.
            if (ModeModel.IsGamingMode)
            {
                AudioDevice device = mRemoteInputDevices.FirstOrDefault(obj => obj.DeviceID == deviceID);

                if (device != null)
                {
                    DeviceSetFromRemote?.Invoke(device);
                }
            }
            else if (ModeModel.IsStreamingMode)
            {
                AudioDevice device = mLocalInputDevices.FirstOrDefault(obj => obj.DeviceID == deviceID);
                if (device != null)
                {
                    DeviceSetFromRemote?.Invoke(device);
                }
            }
        }

        //Handles when an output or input device has been added/plugged in to the system
        public void HandleDeviceAdded(AudioDevice device, bool remote)
        {
            // Each device goes into at most one list, chosen by side and then direction, and the
            // Contains check keeps it from being listed twice.
            if (!remote)
            {
                if (device.IsOutput() && !mLocalOutputDevices.Contains(device))
                {
                    mLocalOutputDevices.Add(device);
                }
                else if (device.IsInput() && !mLocalInputDevices.Contains(device))
                {
                    mLocalInputDevices.Add(device);
                }
            }
            else
            {
                if (device.IsOutput() && !mRemoteOutputDevices.Contains(device))
                {
                    mRemoteOutputDevices.Add(device);
                }
                else if (device.IsInput() && !mRemoteInputDevices.Contains(device))
                {
                    mRemoteInputDevices.Add(device);
                }
            }

            DeviceAdded?.Invoke(device, remote);
        }

        //Handles when an output or input device has been removed from the system
        public void HandleDeviceRemoved(AudioDevice device, bool remote)
        {
            // The event is raised only when a list really lost an entry, so an unknown device is
            // removed silently.
            bool removed;

            // The engine's removal carries no display name, while the listed device has the one the
            // view set; the listed instance with the same id and name is the one removed and passed on.
            var listed = device.IsOutput() ? (remote ? mRemoteOutputDevices : mLocalOutputDevices)
                : device.IsInput() ? (remote ? mRemoteInputDevices : mLocalInputDevices) : null;
            // When no listed device matches both id and name, or the device is neither output nor
            // input, the incoming instance is kept and used for the removal below.
            device = listed?.FirstOrDefault(obj => obj.DeviceID == device.DeviceID && obj.DeviceName == device.DeviceName) ?? device;

            if (!remote && device.IsOutput())
            {
                // Removing the listed instance, not the engine's, lets the removal succeed and
                // hands subscribers the same object they were given when it was added.
                removed = mLocalOutputDevices.Remove(device);
            }
            else if (remote && device.IsOutput())
            {
                removed = mRemoteOutputDevices.Remove(device);
            }
            else if (!remote && device.IsInput())
            {
                removed = mLocalInputDevices.Remove(device);
            }
            else if (remote && device.IsInput())
            {
                removed = mRemoteInputDevices.Remove(device);
            }else
            {
                removed = false;
            }

            if (removed)
            {
                DeviceRemoved?.Invoke(device, remote);
            }
        }
    }
}
