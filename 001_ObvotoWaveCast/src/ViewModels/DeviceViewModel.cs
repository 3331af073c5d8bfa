/*
 * Keeps the input and output device pickers in step with AudioDevicesModel. In gaming mode they
 * show the remote device lists, in streaming mode the local lists, and in neither mode no devices.
 * Model events for added, removed and remotely chosen devices, and for changed default names, pass
 * through handlers that filter by side and mode. Those handlers rebuild the flat device lists,
 * turn them into combo items and re-select the active device. A user's choice flows back to the
 * model through SelectedInput and SelectedOutput, while isUpdatingFromRemote keeps choices that
 * came from the model from being sent back. List rebuilds and every property notification are
 * queued on the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveCast.Models;
using Obvoto.WaveCast.Services;
using Obvoto.WaveCast.UI;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveCast.ViewModels
{
    public class DeviceViewModel : INotifyPropertyChanged
    {
        private readonly IDispatcherQueueWrapper dispatcherQueue;
        private readonly AudioDevicesModel DeviceModel;
        private readonly ApplicationModeModel AppModeModel;

        /// <summary>
        /// Set only around assignments that mirror the model's own choice, so the SelectedInput and
        /// SelectedOutput setters store the device without calling ChangeInputDevice or
        /// ChangeOutputDevice back on the model.
        /// </summary>
        private bool isUpdatingFromRemote = false;

        public event PropertyChangedEventHandler? PropertyChanged;

        private ILocalizationManager LocalizationManager { get; }
        /// <summary>
        /// Combo box contents built from InputDevices and OutputDevices: placeholder items first,
        /// then a divider and the real devices sorted by name.
        /// </summary>
        public ObservableCollection<IComboNode> InputDeviceNodes { get; } = new();
        public ObservableCollection<IComboNode> OutputDeviceNodes { get; } = new();

        /// <summary>
        /// Flat device lists for the current mode, refilled by UpdateOutputBox and UpdateInputBox
        /// and patched by the add/remove helpers; the item lists and the active-device lookup are
        /// built from these.
        /// </summary>
        public ObservableCollection<AudioDevice> OutputDevices { get; } = new();
        public ObservableCollection<AudioDevice> InputDevices { get; } = new();

        public DeviceViewModel(
            IDispatcherQueueWrapper dispatcherQueue,
            ILocalizationManager localization,
            ApplicationModeModel modeModel,
            AudioDevicesModel devicesModel)
        {
            this.dispatcherQueue = dispatcherQueue;

            LocalizationManager = localization;
            AppModeModel = modeModel;
            DeviceModel = devicesModel;

            // Both default-name events share one handler, whose bool tells whether the remote or
            // the local default changed.
            DeviceModel.DeviceAdded += OnDeviceAdded;
            DeviceModel.DeviceRemoved += OnDeviceRemoved;
            DeviceModel.DeviceSetFromRemote += OnDeviceChangedFromRemote;
            DeviceModel.DefaultOutputDeviceNameUpdated += OnDefaultDeviceNameUpdated;
            DeviceModel.DefaultInputDeviceNameUpdated += OnDefaultDeviceNameUpdated;
        }

        /// <summary>
        /// The model is initialised first so that the queued box fills can read its device lists.
        /// </summary>
        public void Init()
        {
            DeviceModel?.Init();

            UpdateInputBox();
            UpdateOutputBox();
        }

        public AudioDeviceComboItem SelectedOutputNode
        {
            // Finds the item whose device equals SelectedOutput, skipping dividers through OfType;
            // with no selection or no matching item it returns null.
            get => OutputDeviceNodes.OfType<AudioDeviceComboItem>().FirstOrDefault(node => node.Device.Equals(SelectedOutput));
            set
            {
                // A null item or one without a device leaves SelectedOutput as it is, yet the
                // notification still fires so the view reads back the item that matches the
                // current selection; only an item that is already selected returns early.
                if (value == SelectedOutputNode) return;

                if (value?.Device != null && value.Device != SelectedOutput)
                {
                    SelectedOutput = value.Device;
                }

                OnPropertyChanged(nameof(SelectedOutputNode));
            }
        }

        public AudioDeviceComboItem SelectedInputNode
        {
            get => InputDeviceNodes.OfType<AudioDeviceComboItem>().FirstOrDefault(node => node.Device.Equals(SelectedInput));
            set
            {
                // Same rules as the output item: only a non-null, different device changes
                // SelectedInput, and the notification is raised unless the item is already the
                // selected one.
                if (value == SelectedInputNode) return;

                if (value?.Device != null && value.Device != selectedInput)
                {
                    SelectedInput = value.Device;
                }

                OnPropertyChanged(nameof(SelectedInputNode));
            }
        }

        private AudioDevice selectedOutput;
        public AudioDevice SelectedOutput
        {
            get => selectedOutput;
            set
            {
                if (value != selectedOutput)
                {
                    selectedOutput = value;

                    // Only a user choice reaches the model: the call is skipped while
                    // isUpdatingFromRemote is set and for null, which the removal fallback assigns
                    // when no default placeholder remains.
                    if (!isUpdatingFromRemote && value != null)
                    {
                        DeviceModel.ChangeOutputDevice(selectedOutput.DeviceID);
                    }
                    OnPropertyChanged();
                    // The item getter depends on this value, so its notification is raised too.
                    OnPropertyChanged(nameof(SelectedOutputNode));
                }
            }
        }

        private AudioDevice selectedInput;
        public AudioDevice SelectedInput
        {
            get => selectedInput;
            set
            {
                if (value != selectedInput)
                {
                    selectedInput = value;

                    // Same gate as for output: no model call for null or while the flag is set.
                    if (!isUpdatingFromRemote && value != null)
                    {
                        DeviceModel.ChangeInputDevice(selectedInput.DeviceID);
                    }
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(SelectedInputNode));
                }
            }
        }

        /// <summary>
        /// Holds what GetWaveCastVirtualAudio returns for true; the local counterpart below holds
        /// the result for false, and both are refreshed on each input box rebuild.
        /// </summary>
        private AudioDevice wcVirtualOutputRemote;
        public AudioDevice WcVirtualOutputRemote
        {
            get => wcVirtualOutputRemote;
            set
            {
                if (value != wcVirtualOutputRemote)
                {
                    wcVirtualOutputRemote = value;
                    OnPropertyChanged();
                }
            }
        }

        private AudioDevice wcVirtualOutputLocal;
        public AudioDevice WcVirtualOutputLocal
        {
            get => wcVirtualOutputLocal;
            set
            {
                if (value != wcVirtualOutputLocal)
                {
                    wcVirtualOutputLocal = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Builds the output items in two groups. Default placeholders keep their source order at
        /// the top, and all other devices follow a divider, sorted by DeviceName ignoring case
        /// under the current culture. For Speakers, Default, headset the result is Default,
        /// divider, headset, Speakers. With only placeholders, no divider is added.
        /// </summary>
        public void BuildOutputDeviceNodes(IEnumerable<AudioDevice> devices)
        {
            OutputDeviceNodes.Clear();

            foreach (AudioDevice placeholder in devices)
            {
                if (!placeholder.IsDefaultPlaceholder()) continue;

                OutputDeviceNodes.Add(new AudioDeviceComboItem(placeholder));
            }

            var realDevices = devices.Where(dev => !dev.IsDefaultPlaceholder()).ToList();

            if (realDevices.Count != 0)
            {
                OutputDeviceNodes.Add(new ComboDivider());

                foreach (var device in realDevices.OrderBy(d => d.DeviceName, StringComparer.CurrentCultureIgnoreCase))
                {
                    OutputDeviceNodes.Add(new AudioDeviceComboItem(device));
                }
            }

            // Clear replaced every item object, so the combo box must look up the selected output
            // item again.
            OnPropertyChanged(nameof(SelectedOutputNode));
        }

        /// <summary>
        /// Same layout as the output items, except that turned-off placeholders join default
        /// placeholders in the top group, in source order.
        /// </summary>
        public void BuildInputDeviceNodes(IEnumerable<AudioDevice> devices)
        {
            InputDeviceNodes.Clear();

            foreach (AudioDevice placeholder in devices)
            {
                if (!placeholder.IsDefaultPlaceholder() && !placeholder.IsTurnedOffPlaceholder()) continue;

                InputDeviceNodes.Add(new AudioDeviceComboItem(placeholder));
            }

            var realDevices = devices.Where(dev => !dev.IsDefaultPlaceholder() && !dev.IsTurnedOffPlaceholder()).ToList();

            if (realDevices.Count != 0)
            {
                InputDeviceNodes.Add(new ComboDivider());

                foreach (var device in realDevices.OrderBy(d => d.DeviceName, StringComparer.CurrentCultureIgnoreCase))
                {
                    InputDeviceNodes.Add(new AudioDeviceComboItem(device));
                }
            }

            OnPropertyChanged(nameof(SelectedInputNode));
        }

        /// <summary>
        /// Asks the model for the active output of the side the mode shows: the remote selection in
        /// gaming mode, the current local output in streaming mode. It then selects the entry of
        /// OutputDevices with the same DeviceID, so the selection is the same object the combo
        /// items wrap. The flag keeps this choice from being sent back to the model. An invalid or
        /// missing device leaves the selection unchanged, and an ID absent from the list is only
        /// logged.
        /// </summary>
        public void SelectCurrentlyActiveOutput()
        {
            AudioDevice currentDevice = null;
            if (AppModeModel.IsGamingMode)
            {
                currentDevice = DeviceModel.GetSelectedOutputDeviceAtRemote();
            }
            else if (AppModeModel.IsStreamingMode)
            {
                currentDevice = DeviceModel.GetCurrentOutput();
            }

            if (currentDevice != null && currentDevice.IsValid())
            {
                var found = OutputDevices.FirstOrDefault(d => d.DeviceID == currentDevice.DeviceID);
                if (found != null)
                {
                    isUpdatingFromRemote = true;
                    SelectedOutput = found;
                    isUpdatingFromRemote = false;

                    OnPropertyChanged(nameof(SelectedOutputNode));
                }
                else
                {
                    Logger.LogWarning($"Could not find device with ID {currentDevice.DeviceID} in DeviceList");
                }
            }
        }

        /// <summary>
        /// Input counterpart of SelectCurrentlyActiveOutput, reading the remote selection or the
        /// current local input by mode and looking its ID up in InputDevices.
        /// </summary>
        public void SelectCurrentlyActiveInput()
        {
            AudioDevice currentDevice = null;
            if (AppModeModel.IsGamingMode)
            {
                currentDevice = DeviceModel.GetSelectedInputDeviceAtRemote();
            }
            else if (AppModeModel.IsStreamingMode)
            {
                currentDevice = DeviceModel.GetCurrentInput();
            }

            if (currentDevice != null && currentDevice.IsValid())
            {
                var found = InputDevices.FirstOrDefault(d => d.DeviceID == currentDevice.DeviceID);
                if (found != null)
                {
                    isUpdatingFromRemote = true;
                    SelectedInput = found;
                    isUpdatingFromRemote = false;

                    OnPropertyChanged(nameof(SelectedInputNode));
                }
                else
                {
                    Logger.LogWarning($"Could not find device with ID {currentDevice.DeviceID} in DeviceList");
                }
            }
        }

        public void SetWaveCastVirtualChannel()
        {
            WcVirtualOutputRemote = DeviceModel.GetWaveCastVirtualAudio(true);
            WcVirtualOutputLocal = DeviceModel.GetWaveCastVirtualAudio(false);
        }

        /// <summary>
        /// Default placeholders show the default device's name, so both boxes are rebuilt when that
        /// name changes on the side the current mode shows; changes on the other side are ignored.
        /// </summary>
        private void OnDefaultDeviceNameUpdated(bool remote)
        {
            if ((remote && AppModeModel.IsGamingMode) || (!remote && AppModeModel.IsStreamingMode))
            {
                UpdateOutputBox();
                UpdateInputBox();
            }
        }

        /// <summary>
        /// Queued on the dispatcher, this refills OutputDevices from the remote list in gaming mode
        /// or the local list in streaming mode. Each entry is named for its side, and entries
        /// already present are skipped. The items are then rebuilt and the active output
        /// re-selected; outside both modes the list stays empty.
        /// </summary>
        public void UpdateOutputBox()
        {
            dispatcherQueue.TryEnqueue(() =>
            {
                OutputDevices.Clear();

                if (AppModeModel.IsGamingMode)
                {
                    foreach (var device in DeviceModel.ReturnRemoteOutputDevices())
                    {
                        SetDisplayName(device, true);

                        if (!OutputDevices.Contains(device))
                        {
                            OutputDevices.Add(device);
                        }
                    }                    
                }
                else if (AppModeModel.IsStreamingMode)
                {
                    foreach (var device in DeviceModel.ReturnLocalOutputDevices())
                    {
                        SetDisplayName(device, false);

                        if (!OutputDevices.Contains(device))
                        {
                            OutputDevices.Add(device);
                        }
                    }
                }

                BuildOutputDeviceNodes(OutputDevices);
                SelectCurrentlyActiveOutput();
            });
        }

        /// <summary>
        /// Same refill for inputs; it also refreshes the two virtual channel devices before
        /// re-selecting the active input.
        /// </summary>
        public void UpdateInputBox()
        {
            dispatcherQueue.TryEnqueue(() =>
            {
                InputDevices.Clear();

                if (AppModeModel.IsGamingMode)
                {
                    foreach (var device in DeviceModel.ReturnRemoteInputDevices())
                    {
                        SetDisplayName(device, true);

                        if (!InputDevices.Contains(device))
                        {
                            InputDevices.Add(device);
                        }
                    }
                }
                else if (AppModeModel.IsStreamingMode)
                {
                    foreach (var device in DeviceModel.ReturnLocalInputDevices())
                    {
                        SetDisplayName(device, false);

                        if (!InputDevices.Contains(device))
                        {
                            InputDevices.Add(device);
                        }
                    }
                }

                BuildInputDeviceNodes(InputDevices);
                SetWaveCastVirtualChannel();
                SelectCurrentlyActiveInput();
            });
        }

        /// <summary>
        /// Events from the side the current mode does not show are dropped. The name is set before
        /// anything is queued so the device shows the right text once listed; a device that is
        /// neither output nor input is ignored.
        /// </summary>
        public void OnDeviceAdded(AudioDevice device, bool remote)
        {
            if ((!remote && AppModeModel.IsStreamingMode) || (remote && AppModeModel.IsGamingMode))
            {
                SetDisplayName(device, remote);

                if (device.IsOutput())
                {
                    AddOrRemoveOutputDevice(true, device);
                }
                else if (device.IsInput())
                {
                    AddOrRemoveInputDevice(true, device);
                }
            }
        }

        /// <summary>
        /// Same side filter as OnDeviceAdded; a device being removed needs no display name.
        /// </summary>
        public void OnDeviceRemoved(AudioDevice device, bool remote)
        {
            if ((!remote && AppModeModel.IsStreamingMode) || (remote && AppModeModel.IsGamingMode))
            {
                if (device.IsOutput())
                {
                    AddOrRemoveOutputDevice(false, device);
                }
                else if (device.IsInput())
                {
                    AddOrRemoveInputDevice(false, device);
                }
            }
        }

        /// <summary>
        /// Mirrors a selection made at the remote end without echoing it back to the model. The
        /// device is assigned as given rather than looked up in the lists, and input is tested
        /// before output.
        /// </summary>
        public void OnDeviceChangedFromRemote(AudioDevice device)
        {
            isUpdatingFromRemote = true;

            if (device.IsInput())
            {
                SelectedInput = device;
            }
            else if (device.IsOutput())
            {
                SelectedOutput = device;
            }

            isUpdatingFromRemote = false;
        }

        /// <summary>
        /// Invalid devices are dropped before anything is queued. On removal, whether the device is
        /// selected is checked by DeviceID before the entry goes. If it was selected, the first
        /// default placeholder still listed becomes the selection and is sent to the model, since
        /// the flag is not set; with no placeholder the selection becomes null. The items are
        /// rebuilt in either case.
        /// </summary>
        private void AddOrRemoveOutputDevice(bool add, AudioDevice device)
        {
            if (!device.IsValid()) return;

            dispatcherQueue.TryEnqueue(() =>
            {
                if (add)
                {
                    // The model passes repeated adds on; a device already listed stays.
                    if (!OutputDevices.Contains(device)) OutputDevices.Add(device);
                }
                else
                {
                    bool removingSelected = SelectedOutput != null && SelectedOutput.DeviceID == device.DeviceID;
                    OutputDevices.Remove(device);

                    if (removingSelected)
                    {
                        SelectedOutput = OutputDevices.FirstOrDefault(d => d.IsDefaultPlaceholder());
                    }
                }

                BuildOutputDeviceNodes(OutputDevices);
            });
        }

        /// <summary>
        /// Input counterpart of AddOrRemoveOutputDevice, with the same removal fallback to a
        /// default placeholder.
        /// </summary>
        private void AddOrRemoveInputDevice(bool add, AudioDevice device)
        {
            if (!device.IsValid()) return;

            dispatcherQueue.TryEnqueue(() =>
            {
                if (add)
                {
                    // The model passes repeated adds on; a device already listed stays.
                    if (!InputDevices.Contains(device)) InputDevices.Add(device);
                }
                else
                {
                    bool removingSelected = SelectedInput != null && SelectedInput.DeviceID == device.DeviceID;
                    InputDevices.Remove(device);

                    if (removingSelected)
                    {
                        SelectedInput = InputDevices.FirstOrDefault(d => d.IsDefaultPlaceholder());
                    }
                }

                BuildInputDeviceNodes(InputDevices);
            });
        }

        /// <summary>
        /// Takes the local or remote default of the device's kind from the model. A turned-off
        /// placeholder gets fixed localized text, tested before the default case. A default
        /// placeholder gets the localized default text formatted with that default's name, passed
        /// as null when the model has none. Any other device shows its DeviceName, and the result
        /// is written onto the device object itself.
        /// </summary>
        private void SetDisplayName(AudioDevice device, bool remote)
        {
            var localDefaultDevice = device.IsInput() ? DeviceModel._defaultInputLocal : DeviceModel._defaultOutputLocal;
            var remoteDefaultDevice = device.IsInput() ? DeviceModel._defaultInputRemote : DeviceModel._defaultOutputRemote;

            if (remote)
            {
                device.DisplayName = device.IsTurnedOffPlaceholder()
                    ? LocalizationManager.Get("PlaceholderDevice_TurnedOff")
                    : device.IsDefaultPlaceholder()
                        ? LocalizationManager.GetFormatted("PlaceholderDevice_Default", remoteDefaultDevice?.DeviceName)
                        : device.DeviceName;
            }
            else
            {
                device.DisplayName = device.IsTurnedOffPlaceholder()
                    ? LocalizationManager.Get("PlaceholderDevice_TurnedOff")
                    : device.IsDefaultPlaceholder()
                        ? LocalizationManager.GetFormatted("PlaceholderDevice_Default", localDefaultDevice?.DeviceName)
                        : device.DeviceName;
            }
        }

        /// <summary>
        /// Raising is queued on the dispatcher, so handlers run there rather than inside the
        /// setter; the property name is captured when the call is made.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string? name = null)
        {
            dispatcherQueue.TryEnqueue(() =>
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            });
        }
    }
}
