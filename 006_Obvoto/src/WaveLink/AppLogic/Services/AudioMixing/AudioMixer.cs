/*
 * Holds mixes, inputs and their links as three arrays that are replaced whole under a lock and
 * read without it, so a reader always enumerates a complete snapshot. Every change runs in one
 * order: swap the arrays inside the lock; then, outside it, subscribe or unsubscribe models,
 * dispose what left, raise the collection events, rebuild ducking and raise PersistedStateChanged.
 * Model property and collection events are funnelled into those two events. LoadConfiguration
 * clears through ClearForReload, builds mixes before inputs and relinks the kept fakes.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.Definitions;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;
using Microsoft.Windows.AppLifecycle;

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing;

/// <summary>
/// The software mixer of Wave Link: the output mixes, the inputs (channels) and, for every input
/// and mix, the input-mix link that carries the input's volume, mute and routing into that mix.
/// </summary>
/// <remarks>
/// <para>
/// Inputs and mixes are built by their factories; the mixer keeps the collections, enforces the
/// capacity of the shared software pool (<see cref="InputPoolCapacity"/>), raises
/// <see cref="AudioMixChanged"/> for every change of the collections and
/// <see cref="PersistedStateChanged"/> whenever something that is saved changes.
/// </para>
/// <para>
/// Collection events carry the collection type of the change:
/// <see cref="AudioMixCollectionChangedEventArgs"/> for mixes,
/// <see cref="AudioInputCollectionChangedEventArgs"/> for inputs and
/// <see cref="AudioInputMixCollectionChangedEventArgs"/> for the input-mix links. The links of a new
/// input or mix exist before its event is raised, so handlers can look them up. A reload
/// (<see cref="LoadConfiguration"/>) raises <see cref="CollectionAction.Reload"/> with every item.
/// </para>
/// <para>
/// Wave hardware inputs live in <see cref="IWaveHardwareInputRegistry"/> beyond the mixer: removing
/// one from the mixes detaches its sink (<see cref="DetachWaveHardwareInputFromMix"/>) and keeps it
/// hidden in the mixer, so it can be attached again. Presentation-mode fake inputs are owned by
/// <see cref="IPresentationFakeDevices"/>: the mixer lists them but never saves or disposes them.
/// </para>
/// </remarks>
internal sealed class AudioMixer : IAudioMixer
{
    /// <summary>
    /// Matched by GetDefaultOutputDeviceAudioMixId, both as written and in its form remapped for
    /// hardware mixing.
    /// </summary>
    private const string MainMixId = "PCM_IN_01_V_00_SD1";

    private readonly IAudioEngine _audioEngine;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IAudioInputModelFactory _inputFactory;
    private readonly IAudioInputMixModelFactory _inputMixFactory;
    private readonly IAudioMixModelFactory _mixFactory;
    private readonly IAudioPipelines _audioPipelines;
    private readonly IWaveHardwareInputRegistry _waveHardwareInputRegistry;
    private readonly IHardwareMixingObserverService _hardwareMixingObserver;
    private readonly ILogger<AudioMixer> _logger;
    /// <summary>
    /// Built in the constructor with this mixer and disposed in Dispose; RefreshDucking and
    /// LoadConfiguration push configurations into it.
    /// </summary>
    private readonly DuckingWrapper _duckingWrapper;

    /// <summary>
    /// Guards every change of the three collections; readers get the immutable snapshots below.
    /// </summary>
    private readonly Lock _lock = new();
    /// <summary>
    /// The arrays are never changed in place: each writer builds a new array and assigns it, so a
    /// caller holding an older array keeps a stable copy.
    /// </summary>
    private IAudioMixModel[] _mixes = [];
    private IAudioInputModel[] _inputs = [];
    /// <summary>
    /// One link per input and mix pair: AddAudioMix adds a link for each input, AddInputLocked adds
    /// one for each mix. With 3 inputs and 2 mixes there are 6 links.
    /// </summary>
    private IAudioInputMixModel[] _inputMixes = [];

    /// <summary>
    /// Saved inputs that could not be rebuilt at the last load (device gone, no free slot): they are
    /// written back unchanged on save, so a temporary failure does not erase them.
    /// </summary>
    private Dictionary<string, InputSettings> _unloadedInputSettings = new();

    /// <summary>
    /// Null until it is set, chosen by SetMainOutputDeviceToWaveLinkDefault or loaded; the getter
    /// hands it out with the null-forgiving operator.
    /// </summary>
    private AudioDeviceInfo? _mainOutputDevice;
    private bool _isMainOutputAutoModeEnabled;
    private IReadOnlyList<MainOutputPriorityEntrySettings> _mainOutputPriorityList = Array.Empty<MainOutputPriorityEntrySettings>();
    /// <summary>
    /// Lets Dispose run its work once.
    /// </summary>
    private bool _isDisposed;

    public AudioMixer(
        IAudioEngine audioEngine,
        IAudioDeviceManager audioDeviceManager,
        IAudioInputModelFactory inputFactory,
        IAudioInputMixModelFactory inputMixFactory,
        IAudioMixModelFactory mixFactory,
        IAudioPipelines audioPipelines,
        IWaveHardwareInputRegistry waveHardwareInputRegistry,
        IHardwareMixingObserverService hardwareMixingObserver,
        ILoggerFactory loggerFactory)
    {
        _audioEngine = audioEngine;
        _audioDeviceManager = audioDeviceManager;
        _inputFactory = inputFactory;
        _inputMixFactory = inputMixFactory;
        _mixFactory = mixFactory;
        _audioPipelines = audioPipelines;
        _waveHardwareInputRegistry = waveHardwareInputRegistry;
        _hardwareMixingObserver = hardwareMixingObserver;
        _logger = loggerFactory.CreateLogger<AudioMixer>();

        // The wrapper subscribes to AudioMixChanged itself, so it sees every reload of the
        // collections.
        _duckingWrapper = new DuckingWrapper(this, audioEngine, hardwareMixingObserver, loggerFactory.CreateLogger<DuckingWrapper>());
        // Forwards the wrapper's save requests; Dispose removes this handler before disposing the
        // wrapper.
        _duckingWrapper.PersistedStateChanged += OnChildPersistedStateChanged;
    }

    #region Collections and capacity

    /// <summary>
    /// Returns the array in place at the moment of the call; a later change assigns a new array and
    /// leaves this one as it was.
    /// </summary>
    public IReadOnlyList<IAudioMixModel> Mixes => _mixes;

    public IReadOnlyList<IAudioInputModel> Inputs => _inputs;

    public IReadOnlyList<IAudioInputMixModel> InputMixes => _inputMixes;

    public int MaxOutputMixes => AudioMixerDefinitions.MaxOutputMixes;

    public int MaxHardwareInputs => AudioMixerDefinitions.MaxHardwareInputs;

    public int MaxSoftwareInputs => AudioMixerDefinitions.MaxSoftwareInputs;

    /// <summary>
    /// Recomputed from the current inputs and mixing mode on each read.
    /// </summary>
    public int SoftwarePoolSlotsUsed => InputPoolCapacity.SoftwarePoolSlotsUsed(GetPoolUsage());

    /// <summary>
    /// Inputs hidden from the mixes are not counted, since hiding an external input detaches its
    /// sink endpoint.
    /// </summary>
    public int VisibleExternalHardwareInputCount =>
        _inputs.OfType<IExternalHardwareAudioInputModel>().Count(input => !input.IsHiddenFromMixes);

    /// <summary>
    /// Attached Wave hardware inputs (a detached one has given its sink slot back).
    /// </summary>
    public int WaveHardwareInputCount =>
        _inputs.OfType<IWaveHardwareAudioInputModel>().Count(input => !input.IsDetachedFromMix && input is not IPresentationFakeDeviceInput);

    /// <summary>
    /// The three CanAdd checks rebuild the pool usage on every read; they are not taken under the
    /// lock, so a check and the add that follows it are separate steps.
    /// </summary>
    public bool CanAddSoftwarePoolInput => InputPoolCapacity.CanAddSoftwarePoolInput(GetPoolUsage());

    public bool CanAddExternalHardwareInput => InputPoolCapacity.CanAddExternalHardwareInput(GetPoolUsage());

    public bool CanAddWaveHardwarePoolInput => InputPoolCapacity.CanAddWaveHardwarePoolInput(GetPoolUsage());

    /// <summary>
    /// Software and app channels (including Wave Cast and soundboard channels) take a slot each;
    /// presentation fakes take none.
    /// </summary>
    private InputPoolUsage GetPoolUsage()
    {
        // One local copy, so all three counts come from the same snapshot even if another thread
        // replaces _inputs meanwhile.
        var inputs = _inputs;
        return new InputPoolUsage(
            VirtualInputs: inputs.Count(input => input is IVirtualAudioInputModel && input is not IPresentationFakeDeviceInput),
            VisibleExternalHardwareInputs: inputs.OfType<IExternalHardwareAudioInputModel>().Count(input => !input.IsHiddenFromMixes),
            WaveHardwareInputs: inputs.OfType<IWaveHardwareAudioInputModel>().Count(input => !input.IsDetachedFromMix && input is not IPresentationFakeDeviceInput),
            IsHardwareMixingEnabled: _hardwareMixingObserver.IsHardwareMixingEnabled);
    }

    #endregion

    #region Ducking

    public bool IsDuckingSupported => _duckingWrapper.IsDuckingSupported;

    public IDuckingWrapper DuckingWrapper => _duckingWrapper;

    public DuckingSettings GetDuckingConfiguration() => _duckingWrapper.GetConfiguration();

    /// <summary>
    /// Rebuilds the ducking maps for the current inputs and mixes, keeping every setting of those
    /// that remain (the wrapper itself only follows full reloads).
    /// </summary>
    private void RefreshDucking()
    {
        try
        {
            // Reading the wrapper's configuration and applying it back makes the wrapper rebuild
            // its maps for the current inputs and mixes; a failure is logged and the mixer change
            // stands.
            _duckingWrapper.ApplyConfiguration(_duckingWrapper.GetConfiguration());
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to refresh the ducking configuration after a mixer change.");
        }
    }

    #endregion

    #region Events

    public event EventHandler<IAudioMixCollectionChangedEventArgs>? AudioMixChanged;

    public event EventHandler? PersistedStateChanged;

    private void RaiseAudioMixChanged(IAudioMixCollectionChangedEventArgs args)
    {
        try
        {
            // A throwing handler is logged instead of propagated, so the caller's remaining steps
            // (later events, ducking, save request) still run; handlers after the throwing one in
            // the invocation list miss this event.
            AudioMixChanged?.Invoke(this, args);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "A handler of AudioMixChanged failed for {Action}.", args.Action);
        }
    }

    /// <summary>
    /// Not wrapped like RaiseAudioMixChanged: an exception from a handler reaches the method that
    /// caused the change.
    /// </summary>
    private void RaisePersistedStateChanged() => PersistedStateChanged?.Invoke(this, EventArgs.Empty);

    private void OnChildPersistedStateChanged(object? sender, EventArgs e) => RaisePersistedStateChanged();

    private void OnInputPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender is not IAudioInputModel input)
        {
            return;
        }

        // Presence changes only refresh listeners through an Update event; name, volume, mute,
        // hidden flag and recorder device ask for a save; every other property is ignored.
        switch (e.PropertyName)
        {
            case nameof(IIOAudioDevice.IsPresent):
            case nameof(IHardwareAudioInputModel.IsHardwareDevicePresent):
                RaiseAudioMixChanged(new AudioInputCollectionChangedEventArgs(CollectionAction.Update, [input]));
                break;
            case nameof(IIOAudioDevice.Name):
            case nameof(IIOAudioDevice.Volume):
            case nameof(IIOAudioDevice.IsMuted):
            case nameof(IAudioInputModel.IsHiddenFromMixes):
            case nameof(IAudioInputModel.SampleRecorderOutputDeviceId):
                RaisePersistedStateChanged();
                break;
        }
    }

    private void OnMixDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only volume, mute and name of a mix device are saved state.
        if (e.PropertyName is nameof(IIOAudioDevice.Volume) or nameof(IIOAudioDevice.IsMuted) or nameof(IIOAudioDevice.Name))
        {
            RaisePersistedStateChanged();
        }
    }

    /// <summary>
    /// Unsubscribe must detach exactly what this attaches: a Wave hardware model can come back from
    /// the registry and be subscribed again, and a leftover handler would then fire twice.
    /// </summary>
    private void Subscribe(IAudioInputModel input)
    {
        input.PropertyChanged += OnInputPropertyChanged;
        if (input is INotifyUpdated updated)
        {
            updated.Updated += OnChildPersistedStateChanged;
        }

        // Only virtual inputs have session lists, and only an observable list can be watched.
        if (input is IVirtualAudioInputModel virtualInput && virtualInput.AudioSessions is INotifyCollectionChanged sessions)
        {
            sessions.CollectionChanged += OnChildCollectionChanged;
        }

        if (input.UserAudioPluginConfigurations is INotifyCollectionChanged plugins)
        {
            plugins.CollectionChanged += OnChildCollectionChanged;
        }
    }

    private void Unsubscribe(IAudioInputModel input)
    {
        input.PropertyChanged -= OnInputPropertyChanged;
        if (input is INotifyUpdated updated)
        {
            updated.Updated -= OnChildPersistedStateChanged;
        }

        if (input is IVirtualAudioInputModel virtualInput && virtualInput.AudioSessions is INotifyCollectionChanged sessions)
        {
            sessions.CollectionChanged -= OnChildCollectionChanged;
        }

        if (input.UserAudioPluginConfigurations is INotifyCollectionChanged plugins)
        {
            plugins.CollectionChanged -= OnChildCollectionChanged;
        }
    }

    private void OnChildCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) => RaisePersistedStateChanged();

    /// <summary>
    /// Mix updates, Wave Cast output changes and mix device properties all end in
    /// PersistedStateChanged.
    /// </summary>
    private void Subscribe(IAudioMixModel mix)
    {
        mix.Updated += OnChildPersistedStateChanged;
        mix.WaveCastOutputChanged += OnChildPersistedStateChanged;
        mix.Device.PropertyChanged += OnMixDevicePropertyChanged;
    }

    private void Unsubscribe(IAudioMixModel mix)
    {
        mix.Updated -= OnChildPersistedStateChanged;
        mix.WaveCastOutputChanged -= OnChildPersistedStateChanged;
        mix.Device.PropertyChanged -= OnMixDevicePropertyChanged;
    }

    private void Subscribe(IAudioInputMixModel inputMix) => inputMix.PersistedStateChanged += OnChildPersistedStateChanged;

    private void Unsubscribe(IAudioInputMixModel inputMix) => inputMix.PersistedStateChanged -= OnChildPersistedStateChanged;

    #endregion

    #region Lifetime

    /// <summary>
    /// The mixer is filled by <see cref="LoadConfiguration"/> (IConfiguration.Load); nothing is
    /// started here.
    /// </summary>
    public Task InitializeAsync(AppActivationArguments args) => Task.CompletedTask;

    /// <summary>
    /// The wrapper is detached and disposed first so it reacts to nothing during teardown; links go
    /// before mixes and inputs because each link refers to one of each.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        // Set before any work, so a second call, even one made from within this teardown, returns
        // at once.
        _isDisposed = true;
        _duckingWrapper.PersistedStateChanged -= OnChildPersistedStateChanged;
        _duckingWrapper.Dispose();

        IAudioInputMixModel[] inputMixes;
        IAudioMixModel[] mixes;
        IAudioInputModel[] inputs;
        // After the swap every reader sees empty collections while the old models are torn down
        // outside the lock.
        using (_lock.EnterScope())
        {
            inputMixes = _inputMixes;
            mixes = _mixes;
            inputs = _inputs;
            _inputMixes = [];
            _mixes = [];
            _inputs = [];
        }

        foreach (var inputMix in inputMixes)
        {
            Unsubscribe(inputMix);
            DisposeQuietly(inputMix);
        }

        foreach (var mix in mixes)
        {
            Unsubscribe(mix);
            DisposeQuietly(mix);
        }

        foreach (var input in inputs)
        {
            Unsubscribe(input);
            // Registry inputs are the registry's, fakes belong to the presentation devices.
            if (input is not IWaveHardwareAudioInputModel and not IPresentationFakeDeviceInput && input is IDisposable disposable)
            {
                DisposeQuietly(disposable);
            }
        }
    }

    /// <summary>
    /// Logs and continues, so one failing model does not stop the teardown of the rest.
    /// </summary>
    private void DisposeQuietly(IDisposable disposable)
    {
        try
        {
            disposable.Dispose();
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, "Disposing {Type} failed.", disposable.GetType().Name);
        }
    }

    #endregion

    #region Mixes

    public AudioMixId AddAudioMix(string name, string? preferredMixId = null)
    {
        IAudioMixModel mix;
        IAudioInputMixModel[] newLinks;
        using (_lock.EnterScope())
        {
            // Checked inside the lock, so two concurrent adds cannot both take the last free mix.
            if (_mixes.Length >= MaxOutputMixes)
            {
                _logger.LogWarning("Mix {Name} not added: all {Max} mixes are in use.", name, MaxOutputMixes);
                return AudioMixId.Empty;
            }

            // Asks for a free id given the current mixes, the mixing mode and the preferred id;
            // null or empty means no id is available.
            var mixId = _mixes.GetFreeVirtualOutputChannelId(_hardwareMixingObserver.IsHardwareMixingEnabled, preferredMixId);
            if (string.IsNullOrEmpty(mixId))
            {
                _logger.LogWarning("Mix {Name} not added: no free mix id.", name);
                return AudioMixId.Empty;
            }

            var created = _mixFactory.Create(mixId, name, _audioPipelines);
            if (created is null)
            {
                return AudioMixId.Empty;
            }

            mix = created;
            // Built against the same _inputs snapshot that the lock protects, so each listed input
            // gets exactly one link to the new mix.
            newLinks = _inputs.Select(input => _inputMixFactory.New(input, mix)).ToArray();
            _mixes = [.. _mixes, mix];
            _inputMixes = [.. _inputMixes, .. newLinks];
        }

        // Subscriptions and events happen after the lock is released, so handlers that read the
        // mixer do not run while it is held.
        Subscribe(mix);
        foreach (var link in newLinks)
        {
            Subscribe(link);
        }

        _logger.LogInformation("Added mix {MixId} ({Name}).", mix.AudioMixId.Id, mix.Name);
        // The mix is announced before its links, so a handler of the link event can already find
        // the mix.
        RaiseAudioMixChanged(new AudioMixCollectionChangedEventArgs(CollectionAction.Add, [mix]));
        RaiseAudioMixChanged(new AudioInputMixCollectionChangedEventArgs(CollectionAction.Add, newLinks));
        RefreshDucking();
        RaisePersistedStateChanged();
        return mix.AudioMixId;
    }

    public bool RemoveAudioMix(AudioMixId id)
    {
        IAudioMixModel? mix;
        IAudioInputMixModel[] removedLinks;
        using (_lock.EnterScope())
        {
            // Matched by exact, case-sensitive comparison of the id strings.
            mix = _mixes.FirstOrDefault(candidate => candidate.AudioMixId.Id == id.Id);
            if (mix is null)
            {
                return false;
            }

            removedLinks = _inputMixes.Where(link => link.AudioMixId.Id == id.Id).ToArray();
            _mixes = _mixes.Where(candidate => !ReferenceEquals(candidate, mix)).ToArray();
            _inputMixes = _inputMixes.Except(removedLinks).ToArray();
        }

        Unsubscribe(mix);
        foreach (var link in removedLinks)
        {
            Unsubscribe(link);
            DisposeQuietly(link);
        }

        // Read before the mix is disposed on the next line.
        var deviceId = mix.Device.DeviceId;
        DisposeQuietly(mix);
        // The factory made the mix's Wave Link endpoint visible; a removed mix hides it again.
        _audioDeviceManager.UpdateWaveDeviceVisibility(deviceId, false);

        _logger.LogInformation("Removed mix {MixId}.", id.Id);
        // Reverse of the add order: links go first, so handlers drop them while their mix is still
        // known.
        RaiseAudioMixChanged(new AudioInputMixCollectionChangedEventArgs(CollectionAction.Remove, removedLinks));
        RaiseAudioMixChanged(new AudioMixCollectionChangedEventArgs(CollectionAction.Remove, [mix]));
        RefreshDucking();
        RaisePersistedStateChanged();
        return true;
    }

    /// <summary>
    /// The mix that plays to the main output device; otherwise the main mix, otherwise the first
    /// mix; Empty when there is no mix.
    /// </summary>
    public AudioMixId GetDefaultOutputDeviceAudioMixId()
    {
        // Example: the main output is device D and mix B lists D among its output sinks, by either
        // device id, ignoring case, so B is chosen. With no match, the main mix id or its
        // hardware-mixing form is tried, then the first mix.
        var mixes = _mixes;
        var mainOutputId = _mainOutputDevice?.Id;
        var mix = (mainOutputId is null ? null : mixes.FirstOrDefault(candidate => candidate.OutputDevicesSink.Any(device =>
                      string.Equals(device.DeviceId, mainOutputId, StringComparison.OrdinalIgnoreCase) ||
                      string.Equals(device.WaveLinkDeviceId, mainOutputId, StringComparison.OrdinalIgnoreCase))))
                  ?? mixes.FirstOrDefault(candidate => string.Equals(candidate.AudioMixId.Id, MainMixId, StringComparison.OrdinalIgnoreCase)
                                                       || string.Equals(candidate.AudioMixId.Id, WaveDeviceDefinitions.RemapChannelIdForMode(MainMixId, true), StringComparison.OrdinalIgnoreCase))
                  ?? mixes.FirstOrDefault();
        return mix?.AudioMixId ?? AudioMixId.Empty;
    }

    public bool ToggleInputOnAudioMix(AudioInputId inputId, AudioMixId mixId)
    {
        // Both ids are compared exactly and case-sensitively.
        var link = _inputMixes.FirstOrDefault(candidate => candidate.AudioInputId.Id == inputId.Id && candidate.AudioMixId.Id == mixId.Id);
        if (link is null)
        {
            _logger.LogWarning("Input {InputId} has no link to mix {MixId}.", inputId.Id, mixId.Id);
            return false;
        }

        if (link.IsActive)
        {
            link.Deactivate();
        }
        else
        {
            link.Activate();
        }

        // Returns the new state; false means either the link is now inactive or it was not found.
        return link.IsActive;
    }

    /// <summary>
    /// Materialized, so the caller's list does not follow later changes of the mixes.
    /// </summary>
    public IEnumerable<(string id, MixSettings settings)> GetMixConfiguration() =>
        _mixes.Select(mix => mix.ToConfiguration()).ToList();

    #endregion

    #region Inputs

    /// <summary>
    /// Returns AudioInputId.Empty when the pool is full or the factory throws; nothing is listed
    /// then.
    /// </summary>
    public AudioInputId AddSoftwareInput(string name)
    {
        if (!CanAddSoftwarePoolInput)
        {
            _logger.LogWarning("Software input {Name} not added: the software pool is full.", name);
            return AudioInputId.Empty;
        }

        IAudioInputModel input;
        try
        {
            input = _inputFactory.Create(name);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Software input {Name} could not be created.", name);
            return AudioInputId.Empty;
        }

        AddInputCore(input, settings: null);
        return input.InputId;
    }

    public AudioInputId AddHardwareInput(IAudioDeviceInfo deviceInfo, string name)
    {
        // A device that already has a channel never gets a second one.
        var existing = FindInputForDevice(deviceInfo.Id);
        if (existing is not null)
        {
            // The device already has a channel: a hidden one is shown again, a visible one is kept.
            if (existing.IsHiddenFromMixes && !UnhideAudioInput(existing.InputId))
            {
                return AudioInputId.Empty;
            }

            return existing.InputId;
        }

        // Taken from the device info when it is an AudioDeviceInfo, otherwise from the device
        // manager by the same id, otherwise treated as a third-party device.
        var waveDeviceType = (deviceInfo as AudioDeviceInfo)?.WaveDeviceType
                             ?? _audioDeviceManager.GetAudioDeviceFromInputId(deviceInfo.Id)?.WaveDeviceType
                             ?? WaveDeviceType.NoWaveDevice;
        // Third-party devices use the external hardware limit, every other Wave type the Wave
        // hardware pool.
        var canAdd = waveDeviceType switch
        {
            WaveDeviceType.NoWaveDevice => CanAddExternalHardwareInput,
            // XLR Pro inputs have fixed ids of their own and take no pool slot.
            WaveDeviceType.WaveXLRPro => true,
            _ => CanAddWaveHardwarePoolInput,
        };
        if (!canAdd)
        {
            _logger.LogWarning("Hardware input {Name} ({DeviceId}) not added: no free input slot.", name, deviceInfo.Id);
            return AudioInputId.Empty;
        }

        IAudioInputModel input;
        try
        {
            input = _inputFactory.Create(name, deviceInfo.Id);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Hardware input {Name} ({DeviceId}) could not be created.", name, deviceInfo.Id);
            return AudioInputId.Empty;
        }

        // The factory hands out the registered model of a Wave device that the mixer may list
        // already.
        if (_inputs.Any(candidate => ReferenceEquals(candidate, input)))
        {
            return input.InputId;
        }

        AddInputCore(input, settings: null);
        return input.InputId;
    }

    /// <summary>
    /// Returns null when the pool is full, the factory throws or the factory yields a non-virtual
    /// model; that model is disposed because it was never listed.
    /// </summary>
    public IVirtualAudioInputModel AddWaveCastInput(string name, string sourceComputerName, string sourceRemoteMixId, Guid sourceMixIconId)
    {
        if (!CanAddSoftwarePoolInput)
        {
            _logger.LogWarning("Wave Cast input {Name} not added: the software pool is full.", name);
            return null!;
        }

        IAudioInputModel input;
        try
        {
            input = _inputFactory.Create(name);
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Wave Cast input {Name} could not be created.", name);
            return null!;
        }

        if (input is not IVirtualAudioInputModel virtualInput)
        {
            DisposeQuietly((IDisposable)input);
            return null!;
        }

        // The remote mix is the channel's audio session, bound before the channel is announced so
        // listeners see a Wave Cast channel from the start.
        virtualInput.AddAudioSession(new AudioAppModel(
            Obvoto.BaseClasses.Core.AppInfo.AppInfo.FromDisplayName(name),
            Windows.Win32.Media.Audio.AudioSessionState.AudioSessionStateActive,
            new WaveCastAppBinding(sourceComputerName, sourceRemoteMixId, sourceMixIconId)));

        AddInputCore(input, settings: null);
        return virtualInput;
    }

    /// <summary>
    /// Duplicates are refused by exact id; no pool check is made, since GetPoolUsage leaves fakes
    /// out.
    /// </summary>
    public bool AddPresentationFakeInput(IPresentationFakeDeviceInput input)
    {
        if (_inputs.Any(candidate => candidate.InputId.Id == input.InputId.Id))
        {
            return false;
        }

        AddInputCore(input, settings: null);
        return true;
    }

    public bool RemovePresentationFakeInput(AudioInputId id)
    {
        // Only a fake matches, so a real input with the same id is never removed here.
        var input = _inputs.FirstOrDefault(candidate => candidate.InputId.Id == id.Id && candidate is IPresentationFakeDeviceInput);
        if (input is null)
        {
            return false;
        }

        // The fake devices dispose their own inputs.
        RemoveInputCore(input, dispose: false);
        return true;
    }

    /// <summary>
    /// Fakes are unlisted but not disposed; any other input is disposed after its links.
    /// </summary>
    public bool RemoveAudioInput(AudioInputId id)
    {
        var input = _inputs.FirstOrDefault(candidate => candidate.InputId.Id == id.Id);
        if (input is null)
        {
            return false;
        }

        if (input is IWaveHardwareAudioInputModel waveHardwareInput and not IPresentationFakeDeviceInput)
        {
            // A removed Wave hardware channel leaves the registry too, so the next add builds a
            // fresh model.
            _inputFactory.TryRemoveFromCache(waveHardwareInput);
        }

        RemoveInputCore(input, dispose: input is not IPresentationFakeDeviceInput);
        return true;
    }

    /// <summary>
    /// Returns true without an event when the input is already hidden; the input and its links stay
    /// listed, only its routing state changes.
    /// </summary>
    public bool HideAudioInput(AudioInputId id)
    {
        var input = _inputs.FirstOrDefault(candidate => candidate.InputId.Id == id.Id);
        if (input is null)
        {
            return false;
        }

        if (input.IsHiddenFromMixes)
        {
            return true;
        }

        switch (input)
        {
            case IWaveHardwareAudioInputModel waveHardwareInput:
                // For a Wave hardware input the mixer sets no flag itself; DetachMixResources on
                // the model does the hiding.
                waveHardwareInput.DetachMixResources();
                break;
            case IExternalHardwareAudioInputModel externalInput:
                // A hidden external input gives its sink slot back to the software pool.
                externalInput.DetachSinkEndpoint();
                input.IsHiddenFromMixes = true;
                break;
            default:
                input.IsHiddenFromMixes = true;
                break;
        }

        // Hide is raised instead of Remove, so listeners keep the input and its links.
        RaiseAudioMixChanged(new AudioInputCollectionChangedEventArgs(CollectionAction.Hide, [input]));
        RaisePersistedStateChanged();
        return true;
    }

    /// <summary>
    /// Example: a hidden Wave input that is still attached can always be shown; a detached one
    /// needs a free Wave pool slot. An external input needs both the external limit and a sink
    /// slot.
    /// </summary>
    public bool CanUnhideAudioInput(AudioInputId id)
    {
        var input = _inputs.FirstOrDefault(candidate => candidate.InputId.Id == id.Id);
        if (input is null || !input.IsHiddenFromMixes)
        {
            return false;
        }

        return input switch
        {
            IWaveHardwareAudioInputModel waveHardwareInput => !waveHardwareInput.IsDetachedFromMix || CanAddWaveHardwarePoolInput,
            IExternalHardwareAudioInputModel externalInput => CanAddExternalHardwareInput && externalInput.CanReserveSinkSlot,
            // A hidden software input keeps its slot.
            _ => true,
        };
    }

    /// <summary>
    /// Returns true when the input is already visible; a refused check or a failed attach or
    /// reservation returns false with no event.
    /// </summary>
    public bool UnhideAudioInput(AudioInputId id)
    {
        var input = _inputs.FirstOrDefault(candidate => candidate.InputId.Id == id.Id);
        if (input is null)
        {
            return false;
        }

        if (!input.IsHiddenFromMixes)
        {
            return true;
        }

        if (!CanUnhideAudioInput(id))
        {
            return false;
        }

        switch (input)
        {
            case IWaveHardwareAudioInputModel waveHardwareInput:
                if (!waveHardwareInput.AttachMixResources())
                {
                    return false;
                }

                break;
            case IExternalHardwareAudioInputModel externalInput:
                // The sink slot is reserved before the endpoint is attached and the flag cleared,
                // so a failed reservation leaves the input hidden.
                if (!externalInput.TryReserveSinkSlot())
                {
                    return false;
                }

                externalInput.AttachSinkEndpoint();
                input.IsHiddenFromMixes = false;
                break;
            default:
                input.IsHiddenFromMixes = false;
                break;
        }

        RaiseAudioMixChanged(new AudioInputCollectionChangedEventArgs(CollectionAction.Unhide, [input]));
        RaisePersistedStateChanged();
        return true;
    }

    /// <summary>
    /// Returns false for an unknown id or a non-Wave input, true without an event when the input is
    /// already detached.
    /// </summary>
    public bool DetachWaveHardwareInputFromMix(AudioInputId id)
    {
        if (_inputs.FirstOrDefault(candidate => candidate.InputId.Id == id.Id) is not IWaveHardwareAudioInputModel input)
        {
            return false;
        }

        if (input.IsDetachedFromMix)
        {
            return true;
        }

        input.DetachMixResources();
        RaiseAudioMixChanged(new AudioInputCollectionChangedEventArgs(CollectionAction.Hide, [input]));
        RaisePersistedStateChanged();
        return true;
    }

    /// <summary>
    /// A listed input is reattached in place; an input only the registry knows is attached and
    /// listed again.
    /// </summary>
    public bool AttachWaveHardwareInputToMix(AudioInputId id)
    {
        if (_inputs.FirstOrDefault(candidate => candidate.InputId.Id == id.Id) is { } listed)
        {
            if (listed is not IWaveHardwareAudioInputModel listedWaveInput)
            {
                return false;
            }

            if (!listedWaveInput.IsDetachedFromMix)
            {
                return true;
            }

            // The pool is checked before any attach is attempted, so a full pool leaves the model
            // detached.
            if (!CanAddWaveHardwarePoolInput || !listedWaveInput.AttachMixResources())
            {
                return false;
            }

            RaiseAudioMixChanged(new AudioInputCollectionChangedEventArgs(CollectionAction.Unhide, [listedWaveInput]));
            RaisePersistedStateChanged();
            return true;
        }

        // Known to the registry only (its channel was removed): it joins the mixer again.
        if (!_waveHardwareInputRegistry.TryGet(id.Id, out var registered) || registered is null)
        {
            return false;
        }

        // Attached first, so a failure leaves the mixer unchanged.
        if (!CanAddWaveHardwarePoolInput || !registered.AttachMixResources())
        {
            return false;
        }

        // With no settings, its new links are built in their default state by the link factory.
        AddInputCore(registered, settings: null);
        return true;
    }

    /// <summary>
    /// Lists the input, links it to every mix (from its saved state, or inactive at full volume)
    /// and announces it.
    /// </summary>
    private void AddInputCore(IAudioInputModel input, InputSettings? settings)
    {
        var links = AddInputLocked(input, settings);
        _logger.LogInformation("Added input {InputId} ({Name}).", input.InputId.Id, input.Name);
        // The input is announced before its links, matching the order used for a new mix.
        RaiseAudioMixChanged(new AudioInputCollectionChangedEventArgs(CollectionAction.Add, [input]));
        RaiseAudioMixChanged(new AudioInputMixCollectionChangedEventArgs(CollectionAction.Add, links));
        RefreshDucking();
        RaisePersistedStateChanged();
    }

    /// <summary>
    /// Lists the input and links it to each mix without raising events, so LoadConfiguration can
    /// defer announcements to its reload events.
    /// </summary>
    private IAudioInputMixModel[] AddInputLocked(IAudioInputModel input, InputSettings? settings)
    {
        IAudioInputMixModel[] links;
        using (_lock.EnterScope())
        {
            // Built inside the lock against the same _mixes snapshot, so the input gets exactly
            // one link per mix.
            links = _mixes.Select(mix => CreateLink(input, mix, settings)).ToArray();
            _inputs = [.. _inputs, input];
            _inputMixes = [.. _inputMixes, .. links];
        }

        Subscribe(input);
        foreach (var link in links)
        {
            Subscribe(link);
        }

        return links;
    }

    /// <summary>
    /// Example: MixerIds ["B"], VolumeForMix {A: 50} and empty MuteForMix give A an inactive,
    /// unmuted link at 50 and B an active, unmuted link at the default volume. MixerIds match
    /// ignoring case; the dictionaries use their own comparers.
    /// </summary>
    private IAudioInputMixModel CreateLink(IAudioInputModel input, IAudioMixModel mix, InputSettings? settings)
    {
        if (settings is null)
        {
            return _inputMixFactory.New(input, mix);
        }

        var mixId = mix.AudioMixId.Id;
        var initState = new AudioInputMixModelInitState(
            IsMuted: settings.MuteForMix.TryGetValue(mixId, out var muted) && muted,
            Volume: settings.VolumeForMix.TryGetValue(mixId, out var volume) ? volume : AudioInputMixModelInitState.Default.Volume,
            IsActive: settings.MixerIds.Contains(mixId, StringComparer.OrdinalIgnoreCase));
        return _inputMixFactory.Create(input, mix, initState);
    }

    private void RemoveInputCore(IAudioInputModel input, bool dispose)
    {
        IAudioInputMixModel[] removedLinks;
        using (_lock.EnterScope())
        {
            // A link matches by reference or by input id, so links built for an earlier model with
            // the same id are removed too.
            removedLinks = _inputMixes.Where(link => ReferenceEquals(link.AudioInputModel, input) || link.AudioInputId.Id == input.InputId.Id).ToArray();
            _inputs = _inputs.Where(candidate => !ReferenceEquals(candidate, input)).ToArray();
            _inputMixes = _inputMixes.Except(removedLinks).ToArray();
        }

        Unsubscribe(input);
        foreach (var link in removedLinks)
        {
            Unsubscribe(link);
            DisposeQuietly(link);
        }

        if (dispose && input is IDisposable disposable)
        {
            DisposeQuietly(disposable);
        }

        _logger.LogInformation("Removed input {InputId}.", input.InputId.Id);
        RaiseAudioMixChanged(new AudioInputMixCollectionChangedEventArgs(CollectionAction.Remove, removedLinks));
        RaiseAudioMixChanged(new AudioInputCollectionChangedEventArgs(CollectionAction.Remove, [input]));
        RefreshDucking();
        RaisePersistedStateChanged();
    }

    /// <summary>
    /// The input id is tried first, ignoring case; then the hardware device id or Wave Link device
    /// id of any non-fake hardware input.
    /// </summary>
    private IAudioInputModel? FindInputForDevice(string deviceId) =>
        _inputs.FirstOrDefault(input => string.Equals(input.InputId.Id, deviceId, StringComparison.OrdinalIgnoreCase))
        ?? _inputs.OfType<IHardwareAudioInputModel>().FirstOrDefault(input =>
               input is not IPresentationFakeDeviceInput &&
               (string.Equals(input.HardwareDevice.DeviceId, deviceId, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(input.HardwareDevice.WaveLinkDeviceId, deviceId, StringComparison.OrdinalIgnoreCase)));

    /// <summary>
    /// Each saved input with the mixes it is routed to and its volume and mute per mix;
    /// presentation fakes are not saved, inputs that failed to load are written back as loaded.
    /// </summary>
    public IEnumerable<(string id, InputSettings settings)> GetInputConfiguration()
    {
        var inputMixes = _inputMixes;
        var result = new List<(string id, InputSettings settings)>();
        foreach (var input in _inputs)
        {
            if (input is IPresentationFakeDeviceInput)
            {
                continue;
            }

            var (id, settings) = input.ToInputSetting();
            // Matched by exact input id; MixerIds takes only the active links, while volume and
            // mute are written for every link.
            var links = inputMixes.Where(link => link.AudioInputId.Id == input.InputId.Id).ToList();
            settings.MixerIds = links.Where(link => link.IsActive).Select(link => link.AudioMixId.Id).ToList();
            settings.VolumeForMix = links.ToDictionary(link => link.AudioMixId.Id, link => link.Volume);
            settings.MuteForMix = links.ToDictionary(link => link.AudioMixId.Id, link => link.IsMuted);
            result.Add((id, settings));
        }

        // A saved input that failed to load is written back only when no live input has the same
        // id, compared exactly; the live one wins.
        foreach (var (id, settings) in _unloadedInputSettings)
        {
            if (!result.Any(entry => entry.id == id))
            {
                result.Add((id, settings));
            }
        }

        return result;
    }

    #endregion

    #region Main output

    public AudioDeviceInfo MainOutputDevice
    {
        get => _mainOutputDevice!;
        set
        {
            // Setting an equal value raises nothing; null is accepted and clears the main output.
            if (Equals(_mainOutputDevice, value))
            {
                return;
            }

            _mainOutputDevice = value;
            _logger.LogInformation("Main output is now {DeviceId} ({Name}).", value?.Id, value?.Name);
            RaisePersistedStateChanged();
        }
    }

    public bool IsMainOutputAutoModeEnabled => _isMainOutputAutoModeEnabled;

    public IReadOnlyList<MainOutputPriorityEntrySettings> MainOutputPriorityList => _mainOutputPriorityList;

    public void SetMainOutputPriorityConfiguration(bool isAutoModeEnabled, IReadOnlyList<MainOutputPriorityEntrySettings> priorityList)
    {
        _isMainOutputAutoModeEnabled = isAutoModeEnabled;
        // Stores a copy, so later changes to the caller's list do not reach the mixer; null
        // becomes an empty list.
        _mainOutputPriorityList = priorityList?.ToArray() ?? Array.Empty<MainOutputPriorityEntrySettings>();
        RaisePersistedStateChanged();
    }

    public MainOutputPriorityConfiguration GetMainOutputPriorityConfiguration() => new()
    {
        IsAutoModeEnabled = _isMainOutputAutoModeEnabled,
        PriorityList = _mainOutputPriorityList,
    };

    /// <summary>
    /// Unlike SetMainOutputPriorityConfiguration, this raises no PersistedStateChanged.
    /// </summary>
    public void LoadMainOutputPriorityConfiguration(MainOutputPriorityConfiguration configuration)
    {
        _isMainOutputAutoModeEnabled = configuration?.IsAutoModeEnabled ?? false;
        _mainOutputPriorityList = configuration?.PriorityList?.ToArray() ?? Array.Empty<MainOutputPriorityEntrySettings>();
    }

    public MainOutputDeviceSettings GetMainOutputConfiguration()
    {
        var device = _mainOutputDevice;
        // Returns null when no main output is set.
        return device is null
            ? null!
            : new MainOutputDeviceSettings
            {
                Id = device.Id,
                Name = device.Name,
                AudioDeviceType = device.InputDeviceType,
                WaveDeviceType = device.WaveDeviceType,
            };
    }

    /// <summary>
    /// Wave Link's default main output is the Windows default output device; when that is one of
    /// Wave Link's own endpoints (or there is none), the first present hardware output is taken.
    /// Nothing changes when no output device is found.
    /// </summary>
    public void SetMainOutputDeviceToWaveLinkDefault()
    {
        var defaultOutput = _audioDeviceManager.GetDefaultOutputDevice();
        // Only a present device that is a hardware or Wave hardware output qualifies; the setter
        // raises a save request only if the device differs.
        if (defaultOutput is not null && defaultOutput.IsPresent && defaultOutput.DeviceType is AudioDeviceType.HardwareOutputDevice or AudioDeviceType.WaveHardwareOutputDevice)
        {
            MainOutputDevice = AudioDeviceInfo.New(defaultOutput);
            return;
        }

        var hardwareOutput = _audioDeviceManager.GetAllAudioDevices()
            .FirstOrDefault(device => device.IsPresent && device.DeviceType is AudioDeviceType.HardwareOutputDevice or AudioDeviceType.WaveHardwareOutputDevice);
        if (hardwareOutput is not null)
        {
            MainOutputDevice = AudioDeviceInfo.New(hardwareOutput);
            return;
        }

        _logger.LogWarning("No output device found for the Wave Link default main output; main output unchanged.");
    }

    #endregion

    #region Configuration

    /// <summary>
    /// Replaces the mixes and inputs by the saved ones. Mix and software-input ids saved for the
    /// other hardware-mixing mode are moved to this mode's ids; an input whose slot was taken gets a
    /// new one. The returned map names every saved id that changed (old id to new id).
    /// </summary>
    public IReadOnlyDictionary<string, string> LoadConfiguration(
        Dictionary<string, MixSettings> configuration,
        Dictionary<string, InputSettings> inputMixConfiguration,
        MainOutputDeviceSettings mainOutputConfiguration,
        DuckingSettings duckingSettings)
    {
        // Keys ignore case, matching how saved ids are compared elsewhere in the load.
        var remap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // Read once, so every id in this load is remapped for the same mode.
        var isProMode = _hardwareMixingObserver.IsHardwareMixingEnabled;

        // Returns the device ids of the mixes that were dropped, so endpoints of mixes that do not
        // come back can be hidden at the end.
        var previousMixDeviceIds = ClearForReload();

        // Mixes first: every input is linked to all of them.
        var mixes = new List<IAudioMixModel>();
        foreach (var (key, mixSettings) in configuration ?? new Dictionary<string, MixSettings>())
        {
            // The id stored in the settings wins; the dictionary key is used only when that is
            // empty.
            var savedId = string.IsNullOrEmpty(mixSettings.Id) ? key : mixSettings.Id;
            var mixId = WaveDeviceDefinitions.RemapChannelIdForMode(savedId, isProMode);
            // Two saved mixes that remap to the same id, ignoring case, keep only the first met;
            // mixes past the limit are skipped the same way.
            if (mixes.Count >= MaxOutputMixes || mixes.Any(mix => string.Equals(mix.AudioMixId.Id, mixId, StringComparison.OrdinalIgnoreCase)))
            {
                _logger.LogWarning("Saved mix {MixId} skipped: duplicate id or no free mix.", savedId);
                continue;
            }

            IAudioMixModel? mix;
            try
            {
                mix = _mixFactory.Create(mixId, mixSettings.Name, _audioPipelines);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Saved mix {MixId} could not be created.", savedId);
                continue;
            }

            if (mix is null)
            {
                continue;
            }

            // Only ids that actually moved enter the map that is returned and used for inputs and
            // ducking.
            if (!string.Equals(savedId, mixId, StringComparison.OrdinalIgnoreCase))
            {
                remap[savedId] = mixId;
            }

            // State is set before the mix is subscribed, so loading it raises no save request.
            mix.Device.Volume = mixSettings.Volume;
            mix.Device.IsMuted = mixSettings.IsMuted;
            mix.LoadOutputDevices(mixSettings.OutputDevices ?? new List<IOAudioDeviceSetting>());
            if (mixSettings.WaveCastDestinationComputerName is { } computerName && mixSettings.WaveCastDestinationChannelId is { } channelId)
            {
                mix.SetWaveCastDestination(new WaveCastDestination(computerName, channelId));
            }

            if (mixSettings.HasWaveCastOutput)
            {
                mix.SetHasWaveCastOutput(true);
            }

            mixes.Add(mix);
        }

        // Mixes are published before any input is loaded, so AddInputLocked links each input to
        // all of them.
        using (_lock.EnterScope())
        {
            _mixes = mixes.ToArray();
        }

        foreach (var mix in mixes)
        {
            Subscribe(mix);
        }

        // Presentation fakes stay in the mixer across a reload, linked to the loaded mixes.
        foreach (var fake in _pendingFakes)
        {
            AddInputLocked(fake, settings: null);
        }

        _pendingFakes = new List<IAudioInputModel>();

        // The mix ids of the saved input states follow the remapped mixes.
        var unloaded = new Dictionary<string, InputSettings>();
        foreach (var (key, savedSettings) in inputMixConfiguration ?? new Dictionary<string, InputSettings>())
        {
            // Rewrites the mix ids of the saved input with the entries in the map so far.
            var inputSettings = RemapMixIds(savedSettings, remap);
            IAudioInputModel? input;
            try
            {
                input = LoadInput(key, inputSettings, isProMode);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Saved input {InputId} ({Name}) could not be loaded; its settings are kept.", key, inputSettings.InputName);
                // The original settings, not the remapped ones, are kept and written back on save.
                unloaded[key] = savedSettings;
                continue;
            }

            // A null model, or one whose model or id is already listed (a fake or an earlier
            // entry), is kept as unloaded instead of being listed twice.
            if (input is null || _inputs.Any(candidate => ReferenceEquals(candidate, input) || candidate.InputId.Id == input.InputId.Id))
            {
                unloaded[key] = savedSettings;
                continue;
            }

            if (!string.Equals(key, input.InputId.Id, StringComparison.OrdinalIgnoreCase))
            {
                remap[key] = input.InputId.Id;
            }

            // Applied before AddInputLocked subscribes the input, so loading the state raises no
            // save request.
            ApplyInputSettings(input, inputSettings);
            AddInputLocked(input, inputSettings);

            if (inputSettings.IsHiddenFromMixes)
            {
                // Hidden after its links exist, with no Hide event; the reload events report the
                // final state.
                HideLoadedInput(input);
            }
        }

        // Replaces the previous set, so settings that now loaded are no longer written back from
        // it.
        _unloadedInputSettings = unloaded;

        // Wave Link endpoints of mixes that did not come back are hidden again.
        foreach (var deviceId in previousMixDeviceIds.Except(mixes.Select(mix => mix.Device.DeviceId), StringComparer.OrdinalIgnoreCase))
        {
            _audioDeviceManager.UpdateWaveDeviceVisibility(deviceId, false);
        }

        // Built straight from the saved fields without asking the device manager; null settings
        // clear the main output.
        _mainOutputDevice = mainOutputConfiguration is null
            ? null
            : new AudioDeviceInfo(mainOutputConfiguration.Id, mainOutputConfiguration.Name, mainOutputConfiguration.AudioDeviceType, mainOutputConfiguration.WaveDeviceType);

        _logger.LogInformation("Loaded {MixCount} mixes and {InputCount} inputs ({Unloaded} saved inputs not loaded).", _mixes.Length, _inputs.Length, unloaded.Count);

        // Mixes, then inputs, then links, the same order as single adds.
        RaiseAudioMixChanged(new AudioMixCollectionChangedEventArgs(CollectionAction.Reload, _mixes));
        RaiseAudioMixChanged(new AudioInputCollectionChangedEventArgs(CollectionAction.Reload, _inputs));
        RaiseAudioMixChanged(new AudioInputMixCollectionChangedEventArgs(CollectionAction.Reload, _inputMixes));

        // After the reload events, which reset the wrapper's maps to the loaded inputs and mixes.
        _duckingWrapper.ApplyConfiguration(RemapDuckingIds(duckingSettings, remap));

        // Holds mix and input id changes alike.
        return remap;
    }

    /// <summary>
    /// Takes every mix and input out for a reload. Wave hardware inputs give their sink back but
    /// stay registered, so loading finds and reattaches them; fakes stay listed.
    /// </summary>
    private List<string> ClearForReload()
    {
        IAudioInputMixModel[] links;
        IAudioMixModel[] mixes;
        IAudioInputModel[] inputs;
        using (_lock.EnterScope())
        {
            links = _inputMixes;
            mixes = _mixes;
            inputs = _inputs;
            _inputMixes = [];
            _mixes = [];
            _inputs = [];
        }

        // Links go first because each refers to a mix and an input that are disposed or detached
        // next.
        foreach (var link in links)
        {
            Unsubscribe(link);
            DisposeQuietly(link);
        }

        var mixDeviceIds = new List<string>();
        foreach (var mix in mixes)
        {
            Unsubscribe(mix);
            mixDeviceIds.Add(mix.Device.DeviceId);
            DisposeQuietly(mix);
        }

        var fakes = new List<IAudioInputModel>();
        foreach (var input in inputs)
        {
            Unsubscribe(input);
            switch (input)
            {
                case IPresentationFakeDeviceInput:
                    fakes.Add(input);
                    break;
                // Only an attached Wave input is detached; a detached one is left alone, and
                // neither is disposed, since the registry keeps them.
                case IWaveHardwareAudioInputModel waveHardwareInput:
                    if (!waveHardwareInput.IsDetachedFromMix)
                    {
                        waveHardwareInput.DetachMixResources();
                    }

                    break;
                case IDisposable disposable:
                    DisposeQuietly(disposable);
                    break;
            }
        }

        // Fakes are relinked to the loaded mixes once these exist (LoadConfiguration).
        _pendingFakes = fakes;
        return mixDeviceIds;
    }

    /// <summary>
    /// Set by ClearForReload; LoadConfiguration relinks these inputs and then resets the list.
    /// </summary>
    private List<IAudioInputModel> _pendingFakes = new();

    /// <summary>
    /// Rebuilds one saved input with the factory overload for its kind.
    /// </summary>
    private IAudioInputModel? LoadInput(string key, InputSettings settings, bool isProMode)
    {
        // With no device settings the input is loaded as a software input.
        var deviceSettings = settings.DeviceSettings;
        var deviceType = deviceSettings?.DeviceType ?? AudioDeviceType.WaveSoftwareInputDevice;

        // XLR Pro inputs load by their saved key when device settings exist and skip the sink id
        // steps below.
        if (settings.WaveDeviceType == WaveDeviceType.WaveXLRPro && deviceSettings is not null)
        {
            return _inputFactory.Load(key, deviceSettings, WaveDeviceType.WaveXLRPro);
        }

        // The pipeline id is preferred over the key, then remapped to the current mode before it
        // is wrapped.
        var sinkId = ToWaveLinkDeviceId(WaveDeviceDefinitions.RemapChannelIdForMode(
            string.IsNullOrEmpty(settings.PipelineDeviceInternalId) ? key : settings.PipelineDeviceInternalId, isProMode));

        switch (deviceType)
        {
            case AudioDeviceType.WaveHardwareInputDevice:
                // A Wave device channel is keyed by its source device.
                return _inputFactory.Load(sinkId, settings.InputName, key, deviceSettings, settings.WaveDeviceType);
            case AudioDeviceType.HardwareInputDevice:
                return _inputFactory.Load(sinkId, settings.InputName, deviceSettings?.DeviceId ?? string.Empty, deviceSettings, settings.WaveDeviceType);
            default:
                return _inputFactory.Load(sinkId, settings.InputName);
        }
    }

    /// <summary>
    /// An id found in the known table is returned from it; any other id is wrapped as it is.
    /// </summary>
    private static WaveLinkDeviceId ToWaveLinkDeviceId(string id)
    {
        var known = WaveDeviceIdDefinitions.FirstOrDefault(id);
        return known.IsValid ? known : new WaveLinkDeviceId { Id = id, Guid = Guid.Empty };
    }

    private void ApplyInputSettings(IAudioInputModel input, InputSettings settings)
    {
        try
        {
            // Null master volume, mute or recorder device leave the model's value as built.
            if (settings.MasterVolume is { } volume)
            {
                input.Volume = volume;
            }

            if (settings.MasterMute is { } mute)
            {
                input.IsMuted = mute;
            }

            if (settings.SampleRecorderOutputDeviceId is not null)
            {
                input.SampleRecorderOutputDeviceId = settings.SampleRecorderOutputDeviceId;
            }

            input.LoadPlugins(settings.AudioPluginConfigurations);
            if (input is IVirtualAudioInputModel virtualInput)
            {
                virtualInput.LoadAudioApps(settings.AudioAppConfigurations);
            }
        }
        catch (Exception e)
        {
            // A failure is logged, and the input is still listed with whatever state was applied.
            _logger.LogError(e, "Saved state of input {InputId} could not be applied completely.", input.InputId.Id);
        }
    }

    /// <summary>
    /// The same routing steps as HideAudioInput, with no event or save request.
    /// </summary>
    private void HideLoadedInput(IAudioInputModel input)
    {
        switch (input)
        {
            case IWaveHardwareAudioInputModel waveHardwareInput:
                waveHardwareInput.DetachMixResources();
                break;
            case IExternalHardwareAudioInputModel externalInput:
                externalInput.DetachSinkEndpoint();
                input.IsHiddenFromMixes = true;
                break;
            default:
                input.IsHiddenFromMixes = true;
                break;
        }
    }

    private static InputSettings RemapMixIds(InputSettings settings, IReadOnlyDictionary<string, string> remap)
    {
        // An empty map returns the same instance; otherwise a with-expression gives a changed
        // copy.
        if (remap.Count == 0)
        {
            return settings;
        }

        string Map(string id) => remap.TryGetValue(id, out var mapped) ? mapped : id;
        return settings with
        {
            MixerIds = settings.MixerIds.Select(Map).ToList(),
            VolumeForMix = settings.VolumeForMix.GroupBy(pair => Map(pair.Key)).ToDictionary(group => group.Key, group => group.First().Value),
            MuteForMix = settings.MuteForMix.GroupBy(pair => Map(pair.Key)).ToDictionary(group => group.Key, group => group.First().Value),
        };
    }

    private static DuckingSettings RemapDuckingIds(DuckingSettings settings, IReadOnlyDictionary<string, string> remap)
    {
        // Null settings or an empty map are returned unchanged.
        if (settings is null || remap.Count == 0)
        {
            return settings!;
        }

        string Map(string id) => remap.TryGetValue(id, out var mapped) ? mapped : id;
        return settings with
        {
            KeyInputs = settings.KeyInputs.GroupBy(pair => Map(pair.Key)).ToDictionary(group => group.Key, group => group.First().Value),
            DuckingElements = settings.DuckingElements.Select(element => element with { KeyInputId = Map(element.KeyInputId), InputId = Map(element.InputId) }).ToList(),
            EnabledDuckingElements = settings.EnabledDuckingElements.Select(element => element with { InputId = Map(element.InputId), MixId = Map(element.MixId) }).ToList(),
        };
    }

    #endregion
}
