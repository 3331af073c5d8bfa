/*
 * Receives numbered callbacks from the native WaveCast API and turns each into a typed .NET event.
 * SetDelegate must run first: it registers DelegateHandler as the single native callback.
 * DelegateHandler then casts the raw message number to DelegateMessage and routes it to one Handle
 * method per message family. Each Handle method reads the context pointer as an int, byte, UTF-8
 * string or native struct, builds a model object where one is needed, and raises the matching
 * event. The event runs synchronously inside the native callback, and a bool argument separates
 * local from remote origin.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Obvoto.WaveCast.Services
{
    public class BackendConnection
    {
        /// <summary>
        /// Receives only the numeric device ID, not the full device; it is used for the "set from
        /// remote" messages.
        /// </summary>
        public delegate void DeviceChangedHandler(int deviceID);
        public delegate void ProcessChangedHandler(uint processID);
        public delegate void DeviceAddedHandler(Models.AudioDevice device, bool remote);
        public delegate void DeviceRemovedHandler(Models.AudioDevice device, bool remote);
        public delegate void ProcessAddedHandler(Models.AudioProcess process, bool remote);
        public delegate void ProcessRemovedHandler(Models.AudioProcess process, bool remote);
        /// <summary>
        /// The same model shape is passed for both found and lost, built from the native instance
        /// struct.
        /// </summary>
        public delegate void RemoteInstanceFoundHandler(Models.WaveCastInstance remoteInstance);
        public delegate void RemoteInstanceLostHandler(Models.WaveCastInstance remoteInstance);
        public delegate void ModeChangedHandler(int mode);
        public delegate void StateChangedHandler(WaveCastAPI.ApplicationState state);
        public delegate void StabilityChangedHandler(WaveCastAPI.Stability quality);
        public delegate void LicenseStateChangedHandler(Models.LicensingModel.LicenseState state);
        public delegate void VersionMismatchFoundHandler(string remoteVersion);
        public delegate void AppCapturerFailedHandler();
        public delegate void SleepStateHandledHandler();
        public delegate void AdapterInitFailedHandler();
        public delegate void RemoteLicensingRequestAnsweredHandler(bool accepted);


        public event DeviceChangedHandler OutputDeviceChanged;
        public event DeviceChangedHandler InputDeviceChanged;
        public event DeviceAddedHandler DeviceAdded;
        public event DeviceRemovedHandler DeviceRemoved;
        public event Action<Models.AudioDevice, bool> DefaultDeviceChanged;
        public event ProcessChangedHandler ProcessChanged;
        public event ProcessAddedHandler ProcessAdded;
        public event ProcessRemovedHandler ProcessRemoved;
        public event StateChangedHandler StateChanged;
        public event ModeChangedHandler ModeChanged;
        public event StabilityChangedHandler StabilityChanged;
        public event LicenseStateChangedHandler LicenseStateChanged;
        public event VersionMismatchFoundHandler VersionMismatchFound;
        public event AppCapturerFailedHandler AppCapturerFailed;
        public event RemoteInstanceFoundHandler RemoteInstanceFound;
        public event RemoteInstanceLostHandler RemoteInstanceLost;
        public event RemoteLicensingRequestAnsweredHandler RemoteLicensingRequestAnswered;
        public event SleepStateHandledHandler SleepStateHandled;
        public event AdapterInitFailedHandler AdapterInitFailed;

        public event Action NetworkListChanged;

        public enum DelegateMessage // Keep in sync with API
        {
            /// <summary>
            /// Numbering starts at 1, so a native message of 0, or any number above 31, matches no
            /// member and is dropped by the default branch of DelegateHandler.
            /// </summary>
            OutputDeviceAddedLocal = 1,
            OutputDeviceRemovedLocal = 2,
            OutputDeviceAddedRemote = 3,
            OutputDeviceRemovedRemote = 4,
            OutputDefaultDeviceChangedLocal = 5,
            OutputDefaultDeviceChangedRemote = 6,
            OutputDeviceSetFromRemote = 7,
            InputDeviceAddedLocal = 8,
            InputDeviceRemovedLocal = 9,
            InputDeviceAddedRemote = 10,
            InputDeviceRemovedRemote = 11,
            InputDefaultDeviceChangedLocal = 12,
            InputDefaultDeviceChangedRemote = 13,
            InputDeviceSetFromRemote = 14,
            ProcessAddedLocal = 15,
            ProcessRemovedLocal = 16,
            ProcessAddedRemote = 17,
            ProcessRemovedRemote = 18,
            ProcessSetFromRemote = 19,
            RemoteDeviceFound = 20,
            RemoteDeviceRemoved = 21,
            ModeChange = 22,
            StateChanged = 23,
            StabilityChanged = 24,
            LicenseStateChanged = 25,
            VersionMismatchFound = 26,
            AppCapturerFailed = 27,
            RemoteLicensingRequestAnswer = 28,
            SleepStateHandled = 29,
            AdapterInitFailed = 30,
            NetworkAdapterListChanged = 31
        }

        /// <summary>
        /// A normal GCHandle on the callback delegate keeps the garbage collector from freeing it
        /// while native code still holds a pointer to it; without it, a later callback could hit a
        /// collected delegate.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle _delegateHandle;
        /// <summary>
        /// Holds the single delegate instance, so every SetDelegate call passes the same callback
        /// to native code.
        /// </summary>
        private WaveCastAPI.EGACDelegate mDelegate = null;
        /// <summary>
        /// Allocates the delegate and its handle only on the first call, then registers the
        /// delegate with the native API on every call; calling it again re-registers the same
        /// delegate instead of creating a new one.
        /// </summary>
        public void SetDelegate()
        {
            if (!_delegateHandle.IsAllocated)
            {
                mDelegate = new WaveCastAPI.EGACDelegate(DelegateHandler);
                _delegateHandle = System.Runtime.InteropServices.GCHandle.Alloc(mDelegate);
            }

            WaveCastAPI.SetDelegate(mDelegate);
        }

        /// <summary>
        /// Entry point for every native callback. The meaning of context depends on message, so
        /// each case passes it on only to the handler that knows its layout.
        /// </summary>
        public void DelegateHandler(int message, IntPtr context)
        {
            // Casting an int to an enum never throws; an unknown number becomes an unnamed
            // DelegateMessage value and falls through to default.
            DelegateMessage msg = (DelegateMessage)message;

            switch (msg)
            {
                case DelegateMessage.StabilityChanged:
                    HandleStabilityChanged(context);
                    break;
                case DelegateMessage.StateChanged:
                    HandleStateChanges(context);
                    break;
                case DelegateMessage.ModeChange:
                    HandleModeChanges(context);
                    break;
                case DelegateMessage.OutputDeviceAddedLocal:
                case DelegateMessage.OutputDeviceRemovedLocal:
                case DelegateMessage.OutputDeviceAddedRemote:
                case DelegateMessage.OutputDeviceRemovedRemote:
                case DelegateMessage.OutputDefaultDeviceChangedLocal:
                case DelegateMessage.OutputDefaultDeviceChangedRemote:
                case DelegateMessage.OutputDeviceSetFromRemote:
                case DelegateMessage.InputDeviceAddedLocal:
                case DelegateMessage.InputDeviceRemovedLocal:
                case DelegateMessage.InputDeviceAddedRemote:
                case DelegateMessage.InputDeviceRemovedRemote:
                case DelegateMessage.InputDefaultDeviceChangedLocal:
                case DelegateMessage.InputDefaultDeviceChangedRemote:
                case DelegateMessage.InputDeviceSetFromRemote:
                    // All fourteen input and output device messages share one handler, because
                    // they carry the same payload and differ only in which event and flag they
                    // raise.
                    HandleDeviceChanges(msg, context);
                    break;
                case DelegateMessage.ProcessAddedLocal:
                case DelegateMessage.ProcessRemovedLocal:
                case DelegateMessage.ProcessAddedRemote:
                case DelegateMessage.ProcessRemovedRemote:
                case DelegateMessage.ProcessSetFromRemote:
                    HandleProcessChanges(msg, context);
                    break;
                case DelegateMessage.RemoteDeviceFound:
                case DelegateMessage.RemoteDeviceRemoved:
                    HandleRemoteInstance(msg, context);
                    break;
                case DelegateMessage.LicenseStateChanged:
                    HandleLicenseChanges(context);
                    break;
                case DelegateMessage.VersionMismatchFound:
                    HandleVersionMismatchFound(context);
                    break;
                case DelegateMessage.AppCapturerFailed:
                    HandleAppCapturerFailed();
                    break;
                case DelegateMessage.RemoteLicensingRequestAnswer:
                    HandleRemoteLicensingRequestAnswer(context);
                    break;
                case DelegateMessage.SleepStateHandled:
                    HandleSleepStateHandled();
                    break;
                case DelegateMessage.AdapterInitFailed:
                    HandleAdapterInitFailed();
                    break;
                case DelegateMessage.NetworkAdapterListChanged:
                    HandleNetworkAdapterChanged();
                    break;
                default:
                    break;
            }

        }


        /// <summary>
        /// The context points to a single byte: exactly 1 means accepted; 0 or any other value
        /// means rejected.
        /// </summary>
        private void HandleRemoteLicensingRequestAnswer(IntPtr context)
        {
            bool accepted = Marshal.ReadByte(context) == 1;
            RemoteLicensingRequestAnswered?.Invoke(accepted);
        }

        /// <summary>
        /// The context points to a 32-bit int that is cast straight to ApplicationState, with no
        /// range check.
        /// </summary>
        private void HandleStateChanges(IntPtr context)
        {
            WaveCastAPI.ApplicationState state = (WaveCastAPI.ApplicationState)Marshal.ReadInt32(context);
            StateChanged?.Invoke(state);
        }


        private void HandleStabilityChanged(IntPtr context)
        {
            WaveCastAPI.Stability quality = (WaveCastAPI.Stability)Marshal.ReadInt32(context);
            StabilityChanged?.Invoke(quality);
        }


        /// <summary>
        /// The mode is passed on as a raw int, with no enum mapping.
        /// </summary>
        private void HandleModeChanges(IntPtr context)
        {
            int mode = Marshal.ReadInt32(context);
            ModeChanged?.Invoke(mode);
        }

        private void HandleRemoteInstance(DelegateMessage message, IntPtr context)
        {
            // Copies the native instance struct into a managed value; the context memory is not
            // freed here.
            var csRemoteInstance = (WaveCastAPI.EGACWaveCastInstance)Marshal.PtrToStructure(context, typeof(WaveCastAPI.EGACWaveCastInstance));

            // Both RemoteDeviceFound and RemoteDeviceRemoved build a fresh model from the payload,
            // so subscribers must match a lost instance to a found one by its values, not by
            // reference.
            var newRemoteInstance = new Models.WaveCastInstance(csRemoteInstance.ComputerName, csRemoteInstance.IPv4, csRemoteInstance.AudioPort, csRemoteInstance.RemoteComPort);
            switch(message)
            {
                case DelegateMessage.RemoteDeviceFound:
                    RemoteInstanceFound?.Invoke(newRemoteInstance); 
                    break;
                case DelegateMessage.RemoteDeviceRemoved:
                    RemoteInstanceLost?.Invoke(newRemoteInstance); 
                    break;
            }
        }

        private void HandleLicenseChanges(IntPtr context)
        {
            // Reads the license struct and casts its numeric state and error fields to the API
            // enums before wrapping them in the model.
            WaveCastAPI.EGACLicenseState csLicensingState = (WaveCastAPI.EGACLicenseState)Marshal.PtrToStructure(context, typeof(WaveCastAPI.EGACLicenseState));

            var newLicensingState = new Models.LicensingModel.LicenseState((WaveCastAPI.LicensingStates)csLicensingState.LicensingState, (WaveCastAPI.InvalidSerialKeyErrors)csLicensingState.Error);
            LicenseStateChanged?.Invoke(newLicensingState);
        }

        /// <summary>
        /// Decodes input and output device messages with the same output-device struct layout, so
        /// native code must send that layout for both.
        /// </summary>
        private void HandleDeviceChanges(DelegateMessage message, IntPtr context)
        {
            var csOutputDeviceInstance = (WaveCastAPI.EGACOutputDeviceInstance)Marshal.PtrToStructure(context, typeof(WaveCastAPI.EGACOutputDeviceInstance));

            // Marshalling strings from structs is counterintuitive : https://stackoverflow.com/questions/61752678/c-returning-marshalled-structure-with-string
            string name = csOutputDeviceInstance.FriendlyName;
            int deviceID = csOutputDeviceInstance.DeviceID;
            // The channel and device type arrive as raw numbers and are cast to enums without
            // validation.
            var wavelinkChannel = (WaveCastAPI.WaveLinkOutputChannels)csOutputDeviceInstance.WaveLinkID;
            var type = (WaveCastAPI.AudioDeviceType)csOutputDeviceInstance.DeviceType;

            var device = new Models.AudioDevice(deviceID, name, type, wavelinkChannel);


            switch (message)
            {
                // The "set from remote" cases pass only the device ID; the name, type and channel
                // read above are not forwarded.
                case DelegateMessage.OutputDeviceSetFromRemote:
                    OutputDeviceChanged?.Invoke(device.DeviceID);
                    break;
                case DelegateMessage.InputDeviceSetFromRemote:
                    InputDeviceChanged?.Invoke(device.DeviceID);
                    break;
                // Output and input messages collapse into the same events; the bool is false for
                // local and true for remote, and the device's type is left to tell output from
                // input.
                case DelegateMessage.OutputDeviceAddedLocal:
                case DelegateMessage.InputDeviceAddedLocal:
                    DeviceAdded?.Invoke(device, false);
                    break;
                case DelegateMessage.OutputDeviceRemovedLocal:
                case DelegateMessage.InputDeviceRemovedLocal:
                    DeviceRemoved?.Invoke(device, false);
                    break;
                case DelegateMessage.OutputDeviceAddedRemote:
                case DelegateMessage.InputDeviceAddedRemote:
                    DeviceAdded?.Invoke(device, true);
                    break;
                case DelegateMessage.OutputDeviceRemovedRemote:
                case DelegateMessage.InputDeviceRemovedRemote:

                    DeviceRemoved?.Invoke(device, true);
                    break;
                case DelegateMessage.OutputDefaultDeviceChangedLocal:
                case DelegateMessage.InputDefaultDeviceChangedLocal:
                    DefaultDeviceChanged?.Invoke(device, false);
                    break;
                case DelegateMessage.OutputDefaultDeviceChangedRemote:
                case DelegateMessage.InputDefaultDeviceChangedRemote:
                    DefaultDeviceChanged?.Invoke(device, true);
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Mirrors HandleDeviceChanges for audio processes, using the process struct's name, ID and
        /// icon path.
        /// </summary>
        private void HandleProcessChanges(DelegateMessage message, IntPtr context)
        {
            var csAudioProcess = (WaveCastAPI.EGACProcessInstance)Marshal.PtrToStructure(context, typeof(WaveCastAPI.EGACProcessInstance));

            // Marshalling strings from structs is counterintuitive : https://stackoverflow.com/questions/61752678/c-returning-marshalled-structure-with-string
            string name = csAudioProcess.FriendlyName;
            uint processID = csAudioProcess.ProcessID;
            string iconPath = csAudioProcess.IconPath;

            var process = new Models.AudioProcess(processID);
            process.ProcessName = name;
            process.ImageIcon = iconPath;

            switch (message)
            {
                case DelegateMessage.ProcessAddedLocal:
                    ProcessAdded?.Invoke(process, false);
                    break;
                case DelegateMessage.ProcessRemovedLocal:
                    ProcessRemoved?.Invoke(process, false);
                    break;
                case DelegateMessage.ProcessAddedRemote:
                    ProcessAdded?.Invoke(process, true);
                    break;
                case DelegateMessage.ProcessRemovedRemote:
                    ProcessRemoved?.Invoke(process, true);
                    break;
                // Like the device case, a remote process selection forwards only the process ID.
                case DelegateMessage.ProcessSetFromRemote:
                    ProcessChanged?.Invoke(process.ProcessID);
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// The context is a UTF-8 string that this handler takes ownership of. It is read into a
        /// managed string first, and then released with FreeCoTaskMem after subscribers have run.
        /// </summary>
        private void HandleVersionMismatchFound(IntPtr context)
        {
            string version = Marshal.PtrToStringUTF8(context);
            VersionMismatchFound?.Invoke(version);
            Marshal.FreeCoTaskMem(context);
        }

        /// <summary>
        /// Signal-only messages below carry no payload, so context is not passed to them.
        /// </summary>
        private void HandleAppCapturerFailed()
        {
            AppCapturerFailed?.Invoke();
        }

        private void HandleSleepStateHandled()
        {
            SleepStateHandled?.Invoke();
        }

        private void HandleAdapterInitFailed()
        {
            AdapterInitFailed?.Invoke();
        }

        private void HandleNetworkAdapterChanged()
        {
            NetworkListChanged?.Invoke();
        }
    }
}
