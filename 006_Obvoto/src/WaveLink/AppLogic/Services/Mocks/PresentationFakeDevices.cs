/*
 * Mirrors the fake devices in the presentation store into the audio mixer and the IO device
 * manager while presentation mode is on. Start hooks the mode, store, hardware-mixing and mix
 * events, then runs Sync. Sync compares the devices in _devices with the desired list and removes,
 * renames or adds devices to match. Each added device holds one input per sub-type plus its
 * outputs, and they are torn down together. The _isSyncing flag stops Sync's own changes from
 * feeding back: only a user rename of a device's main input reaches the store, and only a user
 * removal of one input tears the device down.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static Obvoto.WaveLink.AppLogic.Datatypes.Extensions.WaveDeviceExtensions;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

internal sealed class PresentationFakeDevices(IPresentationMode presentationMode, IPresentationFakeDeviceStore store, IAudioMixer audioMixer, IIODeviceManager ioDeviceManager, IAudioDeviceManager audioDeviceManager, IAudioEngine audioEngine, IWaveDeviceIdDistribution waveDeviceIdDistribution, IHardwareMixingObserverService hardwareMixingObserver, IDispatcherQueueWrapper dispatcherQueue, ILoggerFactory loggerFactory) : IPresentationFakeDevices
{
    /// <summary>
    /// Keyed by fake device id; each entry holds the inputs and outputs currently registered for
    /// that device.
    /// </summary>
    private readonly Dictionary<string, AddedDevice> _devices = new(StringComparer.Ordinal);
    private readonly IPresentationMode _presentationMode = presentationMode;
    private readonly IPresentationFakeDeviceStore _store = store;
    private readonly IAudioMixer _audioMixer = audioMixer;
    private readonly IIODeviceManager _ioDeviceManager = ioDeviceManager;
    private readonly IAudioDeviceManager _audioDeviceManager = audioDeviceManager;
    private readonly IAudioEngine _audioEngine = audioEngine;
    private readonly IWaveDeviceIdDistribution _waveDeviceIdDistribution = waveDeviceIdDistribution;
    private readonly IHardwareMixingObserverService _hardwareMixingObserver = hardwareMixingObserver;
    private readonly IDispatcherQueueWrapper _dispatcherQueue = dispatcherQueue;
    private readonly ILoggerFactory _loggerFactory = loggerFactory;
    private readonly ILogger<PresentationFakeDevices> _logger = loggerFactory.CreateLogger<PresentationFakeDevices>();

    private bool _isStarted;
    private bool _isSyncing;
    /// <summary>
    /// The hardware-mixing state that the last Sync filtered by, compared against each state-change
    /// event.
    /// </summary>
    private bool _isHardwareMixingSynced;

    public void Start()
    {
        // Repeated calls are ignored, so handlers are never attached twice.
        if (_isStarted)
        {
            return;
        }

        _isStarted = true;

        _presentationMode.IsInPresentationModeChanged += OnChanged;
        _store.FakeDevicesChanged += OnChanged;
        _hardwareMixingObserver.HardwareMixingStateChanged += OnHardwareMixingStateChanged;
        _audioMixer.AudioMixChanged += OnAudioMixChanged;

        // Sync runs once here so the devices exist before any event arrives.
        Sync();
    }

    private void OnChanged(object? sender, EventArgs e) => Sync();

    private void OnHardwareMixingStateChanged(object? sender, bool isHardwareMixingEnabled)
    {
        // A re-sync is queued only when the state differs from the one the last Sync used; the
        // queued Sync goes through the dispatcher queue rather than running inline.
        if (_isHardwareMixingSynced != isHardwareMixingEnabled)
        {
            _dispatcherQueue.TryEnqueue(Sync);
        }
    }

    private void Sync()
    {
        _isHardwareMixingSynced = _hardwareMixingObserver.IsHardwareMixingEnabled;

        // With presentation mode on and hardware mixing on, a store of [Wave XLR Pro A, B] gives a
        // desired list of [B]. With presentation mode off the list is empty, so every added device
        // is removed.
        var desired = _presentationMode.IsInPresentationMode
                          ? _isHardwareMixingSynced
                                ? _store.FakeDevices.Where(device => device.WaveDeviceType != WaveDeviceType.WaveXLRPro).ToList()
                                : _store.FakeDevices
                          : Array.Empty<PresentationFakeDevice>();

        _isSyncing = true;

        try
        {
            // Copied to a list because Remove deletes from _devices during the loop.
            foreach (var (id, added) in _devices.ToList())
            {
                var desiredDevice = desired.FirstOrDefault(device => device.Id == id);

                // A device whose type or input id no longer matches is removed here. Because it
                // has left _devices, the loop below adds it again under its new identity.
                if (desiredDevice is null || !Matches(desiredDevice, added))
                {
                    Remove(id, added);
                }
                else if (added.Name != desiredDevice.Name)
                {
                    Rename(desiredDevice, added);
                }
            }

            // Only ids not yet in _devices are added; renamed or kept devices were already handled
            // above.
            foreach (var fakeDevice in desired.Where(device => !_devices.ContainsKey(device.Id)))
            {
                Add(fakeDevice);
            }
        }
        finally
        {
            // The flag is cleared even if a step throws, so the handlers do not stay muted.
            _isSyncing = false;
        }
    }

    private static bool Matches(PresentationFakeDevice fakeDevice, AddedDevice added)
    {
        // Only the first input is compared, so this reads Inputs[0] of every stored device.
        var producer = added.Inputs[0];
        return fakeDevice.WaveDeviceType == producer.WaveDeviceType
               && PresentationFakeDeviceIdentity.GetInputId(fakeDevice, producer.SubType) == producer.InputId.Id;
    }

    private void Add(PresentationFakeDevice fakeDevice)
    {
        // Each sub-type becomes one input; CreateInput turns None into a plain input and any other
        // sub-type into an XLR Pro input.
        var inputs = PresentationFakeDeviceIdentity.GetSubTypes(fakeDevice)
                                                   .Select(subType => CreateInput(fakeDevice, subType))
                                                   .ToList();

        var outputs = PresentationFakeDeviceIdentity.GetOutputs(fakeDevice)
                                                    .Select(identity => new PresentationFakeOutputDevice(fakeDevice, identity, _audioDeviceManager, _loggerFactory.CreateLogger<OutputDevice>()))
                                                    .ToList();

        // The XLR Pro inputs of one device share one sibling list and the models of the device's
        // outputs.
        var pairs = inputs.OfType<PresentationFakeXlrProInputModel>().ToList();

        foreach (var producer in pairs)
        {
            producer.Siblings                      = pairs;
            producer.HardwareOutputDeviceModels = outputs.Select(output => output.AudioDeviceModel)
                                                         .ToList();
        }

        // Inputs enter the mixer one at a time. If the mixer refuses one, those already added are
        // taken out again and every input and output is disposed. For example, with three inputs,
        // if the second is refused (i = 1), only inputs[0] is removed from the mixer.
        for (var i = 0; i < inputs.Count; i++)
        {
            if (!_audioMixer.AddPresentationFakeInput(inputs[i]))
            {
                _logger.LogWarning("Could not add presentation fake device {FakeDeviceId}: its input id {InputId} is already in the mixer.", fakeDevice.Id, inputs[i].InputId.Id);

                RemoveFromMixer(inputs.Take(i));

                foreach (var input in inputs)
                {
                    input.Dispose();
                }

                foreach (var output in outputs)
                {
                    output.Dispose();
                }

                return;
            }
        }

        // The device is recorded and its outputs registered only after every input was accepted.
        _devices[fakeDevice.Id] = new AddedDevice(fakeDevice.Name, inputs, outputs);

        foreach (var input in inputs)
        {
            input.PropertyChanged += OnInputPropertyChanged;
        }

        foreach (var output in outputs)
        {
            _ioDeviceManager.AddPresentationFakeOutput(output);
        }
    }

    private PresentationFakeInputModel CreateInput(PresentationFakeDevice fakeDevice, XLRProSubType subType)
    {
        if (subType is not XLRProSubType.None)
        {
            return new PresentationFakeXlrProInputModel(fakeDevice, subType, _audioDeviceManager, _audioEngine, _waveDeviceIdDistribution, _presentationMode, _loggerFactory.CreateLogger<PresentationFakeXlrProInputModel>());
        }

        return new PresentationFakeDeviceInputModel(fakeDevice, _audioDeviceManager, _audioEngine, _waveDeviceIdDistribution, _presentationMode, _loggerFactory.CreateLogger<PresentationFakeDeviceInputModel>());
    }

    /// <summary>
    /// Runs inside Sync, so the name changes on the inputs do not reach OnInputPropertyChanged and
    /// write back to the store.
    /// </summary>
    private void Rename(PresentationFakeDevice fakeDevice, AddedDevice added)
    {
        foreach (var input in added.Inputs)
        {
            input.Name = PresentationFakeDeviceIdentity.GetInputName(fakeDevice, input.SubType);
        }

        // The outputs keep their own endpoint ids, which is how they are found.
        var outputs = PresentationFakeDeviceIdentity.GetOutputs(fakeDevice);

        foreach (var output in added.Outputs)
        {
            var identity = outputs.FirstOrDefault(identity => identity.EndpointId == output.DeviceId);

            if (identity is not null)
            {
                // Output names come from the identity with the same endpoint id; outputs with no
                // matching identity keep their old name.
                output.FriendlyName = output.Name = identity.Name;
            }
        }

        // The record is immutable, so a copy with the new name replaces it; Sync compares this
        // name to detect the next rename.
        _devices[fakeDevice.Id] = added with
        {
            Name = fakeDevice.Name,
        };
    }

    /// <summary>
    /// Handlers and outputs go first, then the inputs are taken out of the mixer and finally
    /// disposed.
    /// </summary>
    private void Remove(string id, AddedDevice added)
    {
        Forget(id, added);
        RemoveFromMixer(added.Inputs);

        foreach (var input in added.Inputs)
        {
            input.Dispose();
        }
    }

    private void RemoveFromMixer(IEnumerable<PresentationFakeInputModel> inputs)
    {
        // Materialized once, so a lazy sequence such as Take(i) is evaluated a single time across
        // both passes.
        var all = inputs.ToList();

        // Every input is unplugged before any of them is removed from the mixer.
        foreach (var input in all)
        {
            input.Unplug();
        }

        foreach (var input in all)
        {
            _audioMixer.RemovePresentationFakeInput(input.InputId);
        }
    }

    /// <summary>
    /// Only drops the record, the name handlers and the outputs; the inputs stay in the mixer for
    /// the caller to deal with.
    /// </summary>
    private void Forget(string id, AddedDevice added)
    {
        _devices.Remove(id);

        foreach (var input in added.Inputs)
        {
            input.PropertyChanged -= OnInputPropertyChanged;
        }

        foreach (var output in added.Outputs)
        {
            RemoveOutput(output);
        }
    }

    private void RemoveOutput(PresentationFakeOutputDevice output)
    {
        // The output is detached from every mix that sinks to it before it leaves the IO device
        // manager and is disposed.
        foreach (var mix in _audioMixer.Mixes.Where(mix => mix.OutputDevicesSink.Contains(output)))
        {
            mix.RemoveOutputDevice(output);
        }

        _ioDeviceManager.RemovePresentationFakeOutput(output.DeviceId);
        output.Dispose();
    }

    private void OnInputPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the name of a device's own producer is a device's name.
        if (_isSyncing || e.PropertyName != nameof(PresentationFakeInputModel.Name) || sender is not PresentationFakeInputModel { SubType: XLRProSubType.None } input)
        {
            return;
        }

        // The store entry is found through the input's FakeDeviceId. Blank names and unchanged
        // names are ignored. Once the store holds the new name, the next Sync renames the device's
        // other inputs and outputs to match.
        var fakeDevice = _store.FakeDevices.FirstOrDefault(device => device.Id == input.FakeDeviceId);

        if (fakeDevice is not null && !string.IsNullOrWhiteSpace(input.Name) && fakeDevice.Name != input.Name)
        {
            _store.Update(fakeDevice with
            {
                Name = input.Name,
            });
        }
    }

    private void OnAudioMixChanged(object? sender, IAudioMixCollectionChangedEventArgs e)
    {
        // Only removals of inputs from the mixer matter here, and only those not caused by Sync or
        // by this handler.
        if (_isSyncing || e is not AudioInputCollectionChangedEventArgs { Action: CollectionAction.Remove } changes)
        {
            return;
        }

        // Set so that the removals made below do not re-enter this handler.
        _isSyncing = true;

        try
        {
            foreach (var channel in changes.Items.OfType<PresentationFakeInputModel>())
            {
                // The instance check makes sure the removed channel is the one currently
                // registered for that device, not an older one with the same id.
                if (_devices.TryGetValue(channel.FakeDeviceId, out var added) && added.Inputs.Contains(channel))
                {
                    Forget(channel.FakeDeviceId, added);
                    // The channel is already out of the mixer, so it is only unplugged; only its
                    // siblings still need removing from the mixer.
                    channel.Unplug();
                    RemoveFromMixer(added.Inputs.Where(sibling => !ReferenceEquals(sibling, channel)));

                    foreach (var input in added.Inputs)
                    {
                        input.Dispose();
                    }
                }
            }
        }
        finally
        {
            _isSyncing = false;
        }
    }

    public void Dispose()
    {
        // Nothing was hooked if Start never ran.
        if (!_isStarted)
        {
            return;
        }

        _presentationMode.IsInPresentationModeChanged -= OnChanged;
        _store.FakeDevicesChanged                     -= OnChanged;
        _hardwareMixingObserver.HardwareMixingStateChanged -= OnHardwareMixingStateChanged;
        _audioMixer.AudioMixChanged                   -= OnAudioMixChanged;

        // Only handlers are detached; the added inputs and outputs remain registered.
        foreach (var input in _devices.Values.SelectMany(added => added.Inputs))
        {
            input.PropertyChanged -= OnInputPropertyChanged;
        }
    }

    /// <summary>
    /// Name is the device name as of the last add or rename, which Sync compares with the store.
    /// </summary>
    private sealed record AddedDevice(string Name, IReadOnlyList<PresentationFakeInputModel> Inputs, IReadOnlyList<PresentationFakeOutputDevice> Outputs);
}
